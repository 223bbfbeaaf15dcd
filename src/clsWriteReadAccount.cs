/*
 * Keeps the registered email and key as two text lines in mydata.scr beside the executable.
 * WriteData overwrites the file, ReadData loads it into a clsUserdata, and CompareData re-checks
 * the stored pair with clsGenerateKey.ValidateKey.
 */
using System.IO;
using System.Reflection;

namespace TowersOfSeldenia
{
    public static class clsWriteReadAccount
    {
        static string filename = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\mydata.scr";

        public static void WriteData(string mail, string key)
        {
            TextWriter fout = new StreamWriter(filename);

            fout.WriteLine(mail);
            fout.WriteLine(key);

            fout.Close();
        }

        public static clsUserdata ReadData()
        {
            clsUserdata user = new clsUserdata();

            if (File.Exists(filename))
            {
                TextReader fin = new StreamReader(filename);

                user.Email = fin.ReadLine();
                // The key line is stored in ID. Without a file, neither property is set here.
                user.ID = fin.ReadLine();

                fin.Close();
            }
            
            return user;
        }

        public static bool CompareData()
        {
            if (File.Exists(filename))
            {
                TextReader fin = new StreamReader(filename);

                string mail = fin.ReadLine();
                string key = fin.ReadLine();

                fin.Close();

                // A file with no second line yields a null key, which cannot equal the generated
                // string, so the result is false.
                if (clsGenerateKey.ValidateKey(mail, key))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
