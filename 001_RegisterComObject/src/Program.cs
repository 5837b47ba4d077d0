using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace RegisterComObject
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                string fullPath = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);

                //update the reg file
                string regFileContent = File.ReadAllText((Path.Combine(fullPath, @"regfileTemplate.reg")));
                regFileContent = regFileContent.Replace("{0}", fullPath);
                string regFilePath = Path.Combine(fullPath, @"regfile.reg");
                File.WriteAllText(regFilePath, regFileContent);

                //run regfile.reg as administrator which makes the registry updates
                Process p = new Process();
                string windir = Environment.GetEnvironmentVariable("windir");
                p.StartInfo.FileName = Path.Combine(windir, @"regedit.exe");
                p.StartInfo.Arguments = "/s \"" + regFilePath + "\"";

                p.Start();

                MessageBox.Show("successful installation of com object:" + p.StartInfo.FileName + " " + p.StartInfo.Arguments);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
