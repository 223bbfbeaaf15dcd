using System;

namespace TowersOfSeldenia
{
    /// <summary>
    /// Runtime serializers such as BinaryFormatter store every field of a [Serializable] class,
    /// private ones included, so renaming or retyping a field changes how saved data maps back onto
    /// it.
    /// </summary>
    [Serializable]
    public class clsSaveGamedata
    {
        // stenend van eerstvolgende  mogelijkheid om file wtoe te schrijven
        private int level;
        private int aatalseconden;
        private int score;
        private int tempBlokVanStok;
        private int tempBlockNr;
        private int tempStokSelected;
        private int aantalStappen;
        /// <summary>
        /// The three arrays are held by reference: the Stok properties return and store the same
        /// array objects, so editing a returned array edits this object's data.
        /// </summary>
        private int[] stok1;
        private int[] stok2;
        private int[] stok3;

        /// <summary>
        /// Every int starts at 0 and every array at null until its setter runs.
        /// </summary>
        public clsSaveGamedata()
        { }

        public int AantalStappen
        {
            get { return aantalStappen; }
            set { aantalStappen = value; }
        }

        public int[] Stok3
        {
            get { return stok3; }
            set { stok3 = value; }
        }

        public int[] Stok2
        {
            get { return stok2; }
            set { stok2 = value; }
        }

        public int[] Stok1
        {
            get { return stok1; }
            set { stok1 = value; }
        }

        /// <summary>
        /// None of the setters checks its value, so any int, negative ones included, is stored as
        /// given.
        /// </summary>
        public int TempStokSelected
        {
            get { return tempStokSelected; }
            set { tempStokSelected = value; }
        }


        public int TempBlockNr
        {
            get { return tempBlockNr; }
            set { tempBlockNr = value; }
        }


        public int TempBlokVanStok
        {
            get { return tempBlokVanStok; }
            set { tempBlokVanStok = value; }
        }

        public int Score
        {
            get { return score; }
            set { score = value; }
        }

        public int Aatalseconden
        {
            get { return aatalseconden; }
            set { aatalseconden = value; }
        }

        public int Level
        {
            get { return level; }
            set { level = value; }
        }
    }
}
