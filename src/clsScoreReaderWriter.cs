using System.IO;
using System.Reflection;

namespace TowersOfSeldenia
{
    /// <summary>
    /// The local top five, best score first, kept beside the executable as a name line and a score
    /// line for each place. Places not yet filled hold score "0" and an empty name.
    /// </summary>
    public class clsScoreReaderWriter
    {
        static string filename = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\highscores.scr";

        private string[] points = { "0", "0", "0", "0", "0" };
        private string[] names = { "", "", "", "", "" };

        public clsScoreReaderWriter()
        {
            if (File.Exists(filename))
            {
                TextReader fin = new StreamReader(filename);

                for (int i = 0; i < 5; i++)
                {
                    names[i] = fin.ReadLine();
                    points[i] = fin.ReadLine();
                }

                fin.Close();
            }
        }

        public string[] Points
        {
            get { return points; }
        }

        public string[] Names
        {
            get { return names; }
        }

        /// <summary>
        /// Puts the entry before the first place with a lower score or no name, drops the sixth and
        /// writes the file.
        /// </summary>
        public void writeScore(string name, int score)
        {
            int place = 0;
            while (place < 5 && names[place] != "" && int.Parse(points[place]) >= score)
            {
                place++;
            }

            for (int i = 4; i > place; i--)
            {
                names[i] = names[i - 1];
                points[i] = points[i - 1];
            }

            if (place < 5)
            {
                names[place] = name;
                points[place] = score.ToString();
            }

            TextWriter fout = new StreamWriter(filename);

            for (int i = 0; i < 5; i++)
            {
                fout.WriteLine(names[i]);
                fout.WriteLine(points[i]);
            }

            fout.Close();
        }
    }
}
