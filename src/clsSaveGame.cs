/*
 * Persists one game state to savegame.bin in the executable's directory using
 * CompactFormatterPlus. The full constructor fills the Game field, which saveGame then serializes,
 * replacing any earlier file. The parameterless constructor serves loadGame, checkExisting and
 * deleteDataFile, which only touch the file. Load and save failures are swallowed: the file is
 * deleted, and loadGame returns null.
 */
using System;
using System.IO;
using System.Reflection;
using CompactFormatter;

namespace TowersOfSeldenia
{
    public class clsSaveGame
    {
        string filename = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\savegame.bin";
        clsSaveGamedata Game = new clsSaveGamedata();

        public clsSaveGame(int[] stok1, int[] stok2, int[] stok3, int level, int aantalseconden, int aantalstappen, int score, int tempBlokVanStok, int tempBlocknr, int tempStokSelected)
        {
            this.Game.Aatalseconden = aantalseconden;
            this.Game.Level = level;
            this.Game.Score = score;
            this.Game.Stok1 = stok1;
            this.Game.Stok2 = stok2;
            this.Game.Stok3 = stok3;
            this.Game.TempBlockNr = tempBlocknr;
            this.Game.TempBlokVanStok = tempBlokVanStok;
            this.Game.TempStokSelected = tempStokSelected;
            this.Game.AantalStappen = aantalstappen;
        }

        public clsSaveGame() { }

        public clsSaveGamedata loadGame()
        {
            CompactFormatterPlus formatter = new CompactFormatterPlus();  
            FileStream fs = null;

            try
            {
                // FileMode.Open throws when no file exists; the catch below then deletes nothing
                // and returns null.
                fs = new FileStream(filename, FileMode.Open);

                // This local Game shadows the field, so the loaded state is returned but not kept
                // in this instance.
                clsSaveGamedata Game = (clsSaveGamedata)formatter.Deserialize(fs);

                fs.Close();

                return Game;
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                // A file that cannot be read or deserialized is removed, so a later checkExisting
                // reports false.
                this.deleteDataFile();
                return null;
            }
        }

        public void deleteDataFile()
        {
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
        }

        public bool checkExisting()
        {
            if (File.Exists(filename))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void saveGame()
        {
            CompactFormatterPlus formatter = new CompactFormatterPlus();  
            FileStream fs = null;

            try
            {
                // FileMode.Create truncates an existing save before writing.
                fs = new FileStream(filename, FileMode.Create);

                formatter.Serialize(fs, Game);

                fs.Close();
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                // A partially written file is deleted rather than left for loadGame to read.
                this.deleteDataFile();
            }
            

        }
    }
}
