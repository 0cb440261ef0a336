using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyleLia
{
    public partial class frmTelriRioPCBuilder : Form
    {
        public frmTelriRioPCBuilder()
        {
            InitializeComponent();     // default index on comboboxes is Workstation & Store is (Optional)
            // Indexes follow the sorted item lists, so 4 is "Workstation" in dlComputer and 6 is
            // "Optional" in dlStore; adding an item that sorts earlier shifts both.
            dlComputer.SelectedIndex = 4;  // Workstation
            dlStore.SelectedIndex = 6;     // Optional
        }

        private void dlComputer_SelectedIndexChanged(object sender, EventArgs e)  // comboboxes select index changed
        {
             // Down Desk and Sign map to batch files with no remote variant, so the checkbox is
             // cleared as well as disabled to keep GetPathEnd from seeing a stale true.
             if (dlComputer.Text == "Down Desk" || dlComputer.Text == "Sign")  // uncheck and disable FortiClient for Down Desk/ Sign
             {
                 cbRemote.Checked = false;
                 cbRemote.Enabled = false;
             }
             else
                cbRemote.Enabled = true;
        }

        private bool GetRemote()  // sets remote to true if checkbox is checked
        {
            bool remote = false;
            if (cbRemote.Checked)
            {
                remote = true;
            }
            return remote;
        }

        private void btnBuild_Click(object sender, EventArgs e) // clicking build button
        {
            tbOutput.Text = "";  // cleared first, so ErrorOutput's text from the steps below stays shown
            string path = "C:\\Users\\telririo install\\Desktop\\New PC Setup\\Batches\\ShellSetup\\AllowPSScripts.ps1";
            RunPSFile(path); // allows User to be able to run PS scripts
            path = "C:\\Users\\telririo install\\Desktop\\New PC Setup\\Batches\\ADSetup.ps1";
            // ADSetup.ps1 has to be regenerated before it runs, or the previous run's serial and
            // machine name would be written to the directory.
            MakePSFile();  // adds serial number and device name to AD
            RunPSFile(path); // runs PS scripts ADSetup.ps1

            // "Optional" means leave the time zone as it is; any store name SetTimeZone does not
            // list still reaches RunAsAdmin with only the folder path.
            if (dlStore.Text != "Optional")  // not optional, the set time zone is based on what store is selected
                SetTimeZone(dlStore.Text);

            bool remote = GetRemote(); // true if FortiClient is going to be installed, false if not

            path = "C:\\Users\\telririo install\\Desktop\\New PC Setup\\Batches\\";
            // An unmatched device type yields an empty file name, so RunAsAdmin is given the
            // Batches folder itself.
            path += GetPathEnd(dlComputer.Text, remote);
            RunAsAdmin(path); // runs batch files as admin

            if (dlComputer.Text == "Sign")
            {
                tbOutput.Text += "IMPORTANT: Update URL of chrome links and enable 'Auto Power On after power loss' in BIOS!\r\n\r\n";
            }

            // GetSerial runs Serial.bat again here. tbOutput is read before it runs, so the error
            // text it sets on failure is replaced; the same failure already showed it in MakePSFile.
            tbOutput.Text += "Reminder: Update user name in Active Directory description AND OneNote serial and PC number. \r\n\r\nMove " + Environment.MachineName + " from Computers to Workstations in Active Directory.\r\n\r\nS/N: " + GetSerial();
        }

        /// <summary>
        /// Names must match the dlComputer items exactly; only Workstation, MOB and TAB have a
        /// "Remote" variant.
        /// </summary>
        private string GetPathEnd(string computer, bool remote)  // returns the file end depending on the computer and if it's remote or not
        {
            string pathEnd = "";
            if (computer == "Down Desk") 
                pathEnd = "DownDesk.bat";
            else if (computer == "Sign")
                pathEnd = "Sign.bat";
            else if (computer == "Workstation")
            {
                if (remote)
                    pathEnd = "RemoteWorkstation.bat";
                else
                {
                    pathEnd = "Workstation.bat";
                }
            }
            else if (computer == "MOB")
            {
                if (remote)
                    pathEnd = "RemoteMOB.bat";
                else
                {
                    pathEnd = "MOB.bat";
                }
            }
            else if (computer == "TAB")
            {
                if (remote)
                    pathEnd = "RemoteTAB.bat";
                else
                {
                    pathEnd = "TAB.bat";
                }
            }
            return pathEnd;
        }

        private void btnGetSysInfo_Click(object sender, EventArgs e) // clicking Get System Info button
        {
            tbOutput.Text = "Device Name: " + Environment.MachineName + "\r\nS/N: " + GetSerial() + "\r\nOS: " +  new Microsoft.VisualBasic.Devices.ComputerInfo().OSFullName + "\r\nRAM: " + GetRam() + "\r\nTime Zone: " + GetTimeZone();
        }

        private string GetSerial()  // gets the serial by running code in bat file
        {
            string output = "";
            try
            {
                Process cmd = new Process();  // runs batch file and sets output to batch file's output
                cmd.StartInfo.UseShellExecute = false;
                cmd.StartInfo.RedirectStandardOutput = true;
                cmd.StartInfo.FileName = @"C:\Users\telririo install\Desktop\New PC Setup\Batches\Serial.bat";
                cmd.StartInfo.CreateNoWindow = true;
                cmd.Start();
                output = cmd.StandardOutput.ReadToEnd();
                cmd.WaitForExit();
                cmd.Dispose();
                string text = output.Trim();
                // The serial is taken as the last space-separated word of the output, e.g.
                // "SerialNumber  ABC123" gives "ABC123". Output with no space makes LastIndexOf
                // return -1, Substring throws, and the catch returns the untrimmed output.
                text = text.Substring(text.LastIndexOf(' ')).Trim();  // removes extra data from output
                output = text;
            }
            catch
            {
                ErrorOutput();
            }
            return output;
        }

        private string GetRam()  // gets total ram and rounds / formats results
        {
            ulong tmem = new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory; // total ram (in bytes)
            double byte_convert = Convert.ToDouble(tmem);
            double gb_convert = byte_convert / Math.Pow(1024, 3); // convert to Gb
            // 17,179,869,184 bytes / 1024³ = 16, shown as "16 GB"; the total usually falls short
            // of the installed size, e.g. "15.87 GB".
            string ram = Convert.ToString(Math.Round(gb_convert, 2)) + " GB";  // round to 2 decimal places and display like "16 GB"
            return ram;
        }

        private string GetTimeZone()  // gets time zone
        {
            // This is the standard-time name even when daylight saving is in effect.
            string timeZone = TimeZone.CurrentTimeZone.StandardName; // set time zone
            return timeZone;
        }

        private void SetTimeZone(string store)  // sets time zone based on store selected
        {
            string path = @"C:\Users\telririo install\Desktop\New PC Setup\Batches\TimeZone\";  // sets timezone based on 'store'
            if (store == "Orlando / Sanford" || store == "Ft. Myers" || store == "Davie" || store == "Port St. Lucie") // Eastern Time / EST
                path += "EasternStandard.bat";
            else if (store == "Albuquerque" || store == "Phoenix" || store == "Tucson" || store == "Quartzsite" || store == "Mesa") // Mountain Time / MST
                path += "MountainStandard.bat";
            else if (store == "San Diego" || store == "Fremont" || store == "Davis")  // Pacific Time / PST
                path += "PacificStandard.bat";
            RunAsAdmin(path);
        }

        private void btnDISM_Click(object sender, EventArgs e)  // runs DISM
        {
            tbOutput.Text = "Running DISM.";
            string path = "C:\\Users\\telririo install\\Desktop\\New PC Setup\\Batches\\DISM.bat";
            RunAsAdmin(path);
        }

        private void RunAsAdmin(string path) // runs bat files
        {
            try
            {
                Process proc = new Process();
                ProcessStartInfo procInfo = new ProcessStartInfo();
                // The "runas" verb only raises elevation with shell execute on; declining the UAC
                // prompt throws, which lands in the catch.
                procInfo.UseShellExecute = true;
                procInfo.FileName = path;
                procInfo.Verb = "runas";
                proc.StartInfo = procInfo;
                // Start does not wait, so the batch file may still be running when the caller
                // moves on.
                proc.Start();
                proc.Dispose();
            }
            catch
            {
                ErrorOutput();
            }    
        }

        private void ErrorOutput() // prints out what the user needs to do in order to successfully run everything
        {
            tbOutput.Text = "Log into 'telririo install' account, copy entire 'New PC Setup' folder to desktop, and / or click 'Yes' when asked to allow to run.\r\n\r\n";
        }

        private void InstallRSAT() // installs RSAT - not used unless new EA laptops do not come with RSAT automatically
        {
            string path = @"C:\Users\telririo install\Desktop\New PC Setup\Batches\ShellSetup\installRSAT.bat";
            RunAsAdmin(path);
        }

        // AD section
        private void MakePSFile()  // creates a file called "ADSetup.txt" and writes serial number and device name to it
        {
            var createText = "C:\\Users\\telririo install\\Desktop\\New PC Setup\\Batches\\ADSetup.txt";
            FileInfo t = new FileInfo(createText);
            try
            {
                // The text is written to a .txt file and then renamed rather than being written to
                // .ps1 directly; CreateText overwrites any older ADSetup.txt.
                using (StreamWriter writer = t.CreateText())
                {
                    // writes myText definition
                    writer.WriteLine("Set-ADComputer " + Environment.MachineName + " -Description \"S/N: " + GetSerial() + "\"");
                }

                using (StreamReader reader = File.OpenText(createText)) // opens file
                {
                    string s = "";
                    while ((s = reader.ReadLine()) != null)
                    {
                        Console.WriteLine(s);
                    }
                }
                RenameFile();  // renames file from ADSetup.txt to ADSetup.ps1
            }
            catch
            {
                ErrorOutput();
            }
        }

        private void RenameFile() // renames file from "ADSetup.txt" to "ADSetup.ps1"
        {
            // Define source and destination file names. 
            string sourceFile = "C:\\Users\\telririo install\\Desktop\\New PC Setup\\Batches\\ADSetup.txt";
            string destFile = "C:\\Users\\telririo install\\Desktop\\New PC Setup\\Batches\\ADSetup.ps1";

            // File.Move throws if the destination exists, so the previous ADSetup.ps1 is removed
            // first.
            if (System.IO.File.Exists(destFile))
                System.IO.File.Delete(destFile);
            System.IO.File.Move(sourceFile, destFile);
        }

        private void RunPSFile(string path) // runs power shell script
        {
            try
            {
                // The "runas" verb only raises elevation with shell execute on; Start returns
                // without waiting, so the next script can begin before this one finishes.
                ProcessStartInfo startInfo = new ProcessStartInfo()
                {
                    FileName = "powershell.exe",
                    Verb = "runas",
                    Arguments = "-NoProfile -ExecutionPolicy unrestricted -file " +
                        "\"" + path + "\"",
                    UseShellExecute = true,
                };

                Process.Start(startInfo)?.Dispose();
            }
            catch
            {
                ErrorOutput();
            }
        }
    }
}
