using System.Windows.Forms;

namespace TowersOfSeldenia
{
    /// <summary>
    /// One entry of the wall of fame: the name bar of clsNameWrite with the score column of
    /// clsScore directly below it.
    /// </summary>
    public class clsNameAndScore : Panel
    {
        private clsNameWrite name;
        private clsScore score;

        public clsNameAndScore(string points, string naam, clsScaledSize scaleme)
        {
            name = new clsNameWrite(scaleme);
            name.setName(naam);

            score = new clsScore(scaleme);
            score.setScore(int.Parse(points));
            score.Top = name.Height;

            this.Width = name.Width;
            this.Height = name.Height + score.Height;
            this.Controls.Add(name);
            this.Controls.Add(score);
        }
    }
}
