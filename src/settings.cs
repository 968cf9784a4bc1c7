/*
 * Holds linkMaker's options as public fields and keeps three places in step: the
 * linkMaker_settings.ini file in the working directory, the check boxes on this dialog, and
 * Windows shell integration. loadSettings parses the file into the fields, derives noElevate from
 * the executable's own manifest bytes, then calls applySettings. The Load handler copies the
 * fields into the check boxes, and OK copies them back, reapplies and saves. applySettings
 * registers or removes a shell extension DLL with regsvr32 and writes or deletes per-user registry
 * keys. The about text built in the constructor is reused by saveSettings as the ini file's
 * comment header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;
using Cliver;

namespace linkMaker
{
    public partial class settings : Form
    {

        /// <summary>
        /// Plain public flags that the parent form reads; loadSettings and applyFormSettings set
        /// them, and applySettings and saveSettings read them.
        /// </summary>
        public Boolean hideOnClose, allowFocusStealing,startWithWindows,debugMode,addToNewMenu,addToDragDropMenu,noElevate, keepOpen;
        /// <summary>
        /// Kept as an opaque string, read from and written back to the windowPlacement line without
        /// any parsing here.
        /// </summary>
        public String winPlacementBinString;
        public linkMaker parentForm;
        public FileInfo exeFile;
        public String versionInfo;
        public settings(linkMaker parentToSet)
        {
            hideOnClose = allowFocusStealing = startWithWindows = debugMode = addToNewMenu = addToDragDropMenu = false ; //Defaults to off
            parentForm = parentToSet;
            this.Icon = Cliver.IconRoutines.HostIcon;
            InitializeComponent();
            versionInfo = "linkMaker v1.1.1";
            // The full path of the running assembly; doesProcessRequestElevation, the registry
            // location value and the about box all use it.
            exeFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // Clearing removes the designer's placeholder text before the real about text is
            // built.
            about.Clear();
            // The build time comes from the executable's own header (see RetrieveLinkerTimestamp),
            // not from a stored value.
            about.AppendText(versionInfo + "   -   Build TimeStamp: " + RetrieveLinkerTimestamp().ToString() + Environment.NewLine + "Program Folder: ");
            RichTextBoxNative.InsertLink(about, exeFile.DirectoryName); //insert program location into about dialog
            about.AppendText(Environment.NewLine + Environment.NewLine + "Website: ");
            RichTextBoxNative.InsertLink(about, "http://linkmaker-home.example/apps/linkMaker"); //Link to webpage
            about.AppendText(Environment.NewLine + "Anyone is free to use and redistribute this program." + Environment.NewLine + "See the readme.txt file for license details." + Environment.NewLine + Environment.NewLine + "Acknowledgements:" + Environment.NewLine + "Junction point code by Alex Sample, codeproject.com/Articles/Alex-Sample" + Environment.NewLine + "Shell extension based on code by Chris Example, codeproject.com/Articles/Chris-Example" + Environment.NewLine + "Icon extraction routine by Dana Placeholder, iconroutines.example" + Environment.NewLine + "Additional Icon code by Pat Sample, iconcode.example" + Environment.NewLine);
            // Putting the caret back at offset 0 leaves the read-only box showing its first line
            // after all the appends.
            about.Select(0, 0);
            about.ContextMenuStrip = utility.rtbContextMenu();
            about.LinkClicked += new LinkClickedEventHandler(about_LinkClicked);
        }
        //Open the website link if clicked.
        private void about_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // LinkText is either the program folder or the website address inserted above, and
            // both go to the shell to open.
            System.Diagnostics.Process.Start(e.LinkText);
        }
        private void okBtn_Click(object sender, EventArgs e)
        {
            // applyFormSettings returns true on every path, so OK always applies, saves and hides.
            if (applyFormSettings())
            {
                saveSettings();
                Hide();
            }
        }
        private void cancleBtn_Click(object sender, EventArgs e)
        {
            // Only hides the dialog and does not roll back the fields, which hold the last applied
            // values because the check boxes are reloaded from them on Load.
            Hide();
        }
        public void applySettings()
        {
            //deal with shell integration stuff
            try
            {
                // The shell extension and the registry keys sit in separate try blocks, so a
                // failed regsvr32 or extraction still lets the registry step run.
                if (addToDragDropMenu)
                {
                    System.String filename = "linkMaker.SE.dll";
                    // The DLL bitness must match the operating system for Explorer to load it. The
                    // bare file names resolve against the current working directory.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        filename = "linkMaker.SE-x64.dll";
                    }
                    if (!File.Exists(filename))
                    {
                        parentForm.log("Extracting shell extension .dll file: " + filename, logPriority.Standard);
                        // The DLL ships as a gzip resource named after the file plus .gz and is
                        // unpacked only when no copy exists yet.
                        System.IO.Compression.GZipStream decompressionStream = new System.IO.Compression.GZipStream(System.Windows.Application.GetResourceStream(new Uri(filename + ".gz", UriKind.Relative)).Stream, System.IO.Compression.CompressionMode.Decompress);
                        FileStream outFile = new FileStream(filename, FileMode.Create);
                        decompressionStream.CopyTo(outFile);
                        decompressionStream.Close();
                        outFile.Close();
                    }

                    // A non-zero exit code from regsvr32 tries once more.
                    for (int i = 1; i < 3; i++)
                    {
                        parentForm.log("Registering shell extension: " + filename + " (try # " + i.ToString() + ")", logPriority.Standard);
                        // /s keeps regsvr32 silent, so its exit code is the only result, and 0
                        // means success.
                        Process p = Process.Start("regsvr32.exe", "/s " + filename);
                        p.WaitForExit();
                        parentForm.log("regsvr32 exited with code: " + p.ExitCode.ToString(), logPriority.Standard);
                        if (p.ExitCode != 0)
                        {
                            continue;
                        }
                        // The loop runs at most twice (i = 1, 2). A second failure just ends it,
                        // with the exit code left in the log.
                        break;
                    }

                }
                else
                {
                    //Unload shell extension library, if it exists
                    if (File.Exists("linkMaker.SE-x64.dll"))
                    {
                        parentForm.log("De-registering x64 shell extension .dll file.", logPriority.Standard);
                        // Unregistering has to happen before the delete because regsvr32 loads the
                        // DLL to unregister it. Both bitness variants are checked so a copy left
                        // from either is removed.
                        Process.Start("regsvr32.exe", "/s /u linkMaker.SE-x64.dll").WaitForExit();
                        File.Delete("linkMaker.SE-x64.dll");
                    }
                    if (File.Exists("linkMaker.SE.dll"))
                    {
                        parentForm.log("De-registering shell extension .dll file.", logPriority.Standard);
                        Process.Start("regsvr32.exe", "/s /u linkMaker.SE.dll").WaitForExit();
                        File.Delete("linkMaker.SE.dll");
                    }
                }
            }
            catch (Exception e1)
            {
                parentForm.logger.add("Problem with shell extension registration: " + e1.ToString());
            }
            try
            {
                //Add registry entries
                if (addToNewMenu || addToDragDropMenu)
                {
                    // Keys under CurrentUser\Software\Classes register the type for this user
                    // only. Each key is created only when absent, so existing values, such as an
                    // older location, are left unchanged.
                    if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Classes\\linkMaker_info", true) == null)
                    {
                        Registry.CurrentUser.CreateSubKey("Software\\Classes\\linkMaker_info");
                        RegistryKey ourExtension = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Classes\\linkMaker_info", true);
                        ourExtension.SetValue("", "Link", RegistryValueKind.String);
                        ourExtension.SetValue("location", exeFile.FullName, RegistryValueKind.String);
                        // DefaultIcon points at the executable itself, stored as an expandable
                        // string.
                        Registry.CurrentUser.CreateSubKey("Software\\Classes\\linkMaker_info\\DefaultIcon").SetValue("", System.Windows.Forms.Application.ExecutablePath, RegistryValueKind.ExpandString);
                    }
                    if (Registry.CurrentUser.OpenSubKey("Software\\Classes\\.linkMaker_ext", true) == null)
                    {
                        Registry.CurrentUser.CreateSubKey("Software\\Classes\\.linkMaker_ext");
                        Registry.CurrentUser.CreateSubKey("Software\\Classes\\.linkMaker_ext\\ShellNew");
                        // The extension's default value links .linkMaker_ext to the linkMaker_info
                        // type created above.
                        Registry.CurrentUser.OpenSubKey("Software\\Classes\\.linkMaker_ext", true).SetValue("", "linkMaker_info", RegistryValueKind.String);
                            
                        RegistryKey ourExtension = Registry.CurrentUser.OpenSubKey("Software\\Classes\\.linkMaker_ext\\ShellNew", true);
                        // Explorer's New menu runs this command with the new file's path in %1, so
                        // the executable receives it after -d.
                        ourExtension.SetValue("Command", "\"" + System.Windows.Forms.Application.ExecutablePath + "\" -d \"%1\"", RegistryValueKind.String);
                        ourExtension.SetValue("MenuText", "Link", RegistryValueKind.String);
                        ourExtension.SetValue("DefaultIcon", System.Windows.Forms.Application.ExecutablePath, RegistryValueKind.ExpandString);
                        parentForm.log("Added linkMaker to New Context menu.", logPriority.Standard);
                    }
                }
                else
                {

                    //Remove references from registry
                    RegistryKey workingKey = Registry.CurrentUser.OpenSubKey("Software\\Classes\\.linkMaker_ext", true);
                    // The removal branch runs whenever both options are off, and each key is
                    // checked for null so a missing key is not an error.
                    if (workingKey != null)
                    {
                        workingKey.DeleteSubKeyTree("");
                        parentForm.log("Removed linkMaker from New Context menu.", logPriority.Standard);
                    }
                    workingKey = Registry.CurrentUser.OpenSubKey("Software\\Classes\\linkMaker_info", true);
                    if (workingKey != null)
                    {
                        workingKey.DeleteSubKeyTree("");
                    }
                }
            }
            catch (Exception e2)
            {
                parentForm.logger.add("Could not set shell integration registry key: " + e2.ToString());
            }
        }
        //Checks whether the application is asking for admin rights,  by checking the file itself.
        public Boolean doesProcessRequestElevation()
        {
            // Returns true only if the exact requestedExecutionLevel highestAvailable byte pattern
            // appears in the last 8192 bytes of the executable; utility.bytepos gives -1 when it
            // is absent.
            Boolean answer = true;
            FileStream reader = File.OpenRead(exeFile.FullName);
            reader.Seek(-8192, SeekOrigin.End); // 8KB should be enough to fit the manifest (well, it's certainly not going to be much larger, anyways). 
            Byte[] buffer = new Byte[8192];
            reader.Read(buffer, 0, 8192);
            if (utility.bytepos(buffer, System.Text.Encoding.UTF8.GetBytes("<requestedExecutionLevel level=\"highestAvailable\"")) == -1)
            {
                answer = false;
            }
            reader.Close();
            return answer;
        }
        /// <summary>
        /// Updates the settings values with those selected on the form.
        /// </summary>
        /// <returns>true if form settings applied, false if there has been an error displayed.</returns>
        public Boolean applyFormSettings()
        {
            // Copies the check boxes into the fields, then pushes them to the shell at once. The
            // caller still has to call saveSettings to keep them.
            addToNewMenu = addToNewMenuCheck.Checked;
            addToDragDropMenu = addToDragDropMenuCheck.Checked;
            noElevate = noElevationCheck.Checked;
            keepOpen = keepOpenCheck.Checked;
            applySettings();
            return true;
        }
        public void loadSettings()
        {
            // Stays true when the file is missing, turns false once the file exists, and goes true
            // again if any line throws while parsing, so a bad line triggers a rewrite with the
            // current values.
            Boolean settingsError = true;
            if (File.Exists("linkMaker_settings.ini"))
            {
                settingsError = false;
                foreach (String line in File.ReadAllLines("linkMaker_settings.ini", Encoding.ASCII))
                {
                    // Lines starting with #, ; or [ (after leading spaces) are skipped, as are
                    // lines without a colon. This is why saveSettings prefixes its header lines
                    // with '#'.
                    if (!line.TrimStart().StartsWith("#") && !line.TrimStart().StartsWith(";") && !line.TrimStart().StartsWith("[") && line.Contains(':'))
                    {
                        try
                        {
                            // The split is limited to 2 parts, so only the first colon separates
                            // key from value: 'windowPlacement: a:b' keeps 'a:b' as the value.
                            String[] temp = line.Split(":".ToCharArray(), 2);
                            temp[1] = temp[1].Trim();
                            // Keys match by lower-cased prefix, and a later line with the same key
                            // overwrites an earlier one.
                            if (temp[0].ToLower().StartsWith("windowplacement"))
                            {
                                winPlacementBinString = temp[1];
                            }
                            if (temp[0].ToLower().StartsWith("debugmode"))
                            {
                                // Any value containing 'true' (any case) or the digit 1 counts as
                                // on: '1' and '10' are on, 'False' and '0' are off.
                                if (temp[1].ToLower().Contains("true") || temp[1].Contains("1"))
                                {
                                    debugMode = true;
                                }
                                else
                                {
                                    debugMode = false;
                                }
                            }
                            if (temp[0].ToLower().StartsWith("addtonewmenu"))
                            {
                                if (temp[1].ToLower().Contains("true") || temp[1].Contains("1"))
                                {
                                    addToNewMenu = true;
                                }
                                else
                                {
                                    addToNewMenu = false;
                                }
                            }
                            if (temp[0].ToLower().StartsWith("addtodragdropmenu"))
                            {
                                if (temp[1].ToLower().Contains("true") || temp[1].Contains("1"))
                                {
                                    addToDragDropMenu = true;
                                }
                                else
                                {
                                    addToDragDropMenu = false;
                                }
                            }
                            if (temp[0].ToLower().StartsWith("defaultlinktype"))
                            {
                                // The link type text goes to the parent form unchanged; its
                                // handling lives there.
                                parentForm.setLinkType(temp[1]);
                            }
                            if (temp[0].ToLower().StartsWith("keepopen"))
                            {
                                if (temp[1].ToLower().Contains("true") || temp[1].Contains("1"))
                                {
                                    keepOpen = true;
                                }
                                else
                                {
                                    keepOpen = false;
                                }
                            }
                        }
                        catch (Exception e) {
                            settingsError = true;
                        }
                    }
                }
            }
            if (settingsError)
            {
                parentForm.logger.add("Could not read settings file, falling back to defaults.", true);
                // Writes the current field values (defaults if nothing was read) so the next start
                // finds a readable file.
                saveSettings(); //will add default settings
            }
            // Elevation is never read from the ini file and comes from the executable's manifest.
            // Assigning Checked raises CheckedChanged when the value differs from the box's
            // current state, which sets the parent's patchOnClose flag.
            noElevationCheck.Checked = noElevate = !doesProcessRequestElevation(); //Set elevation based on file, notes false means "NO ELEVATION, ONEPLEASE"
            // Runs on every load, so the shell integration is redone at start even when nothing
            // changed.
            applySettings(); //implements above setting changes from file.
            return;
        }
        private void noElevationCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Fires for any change of the box, including the programmatic one in loadSettings. The
            // parent form acts on the flag itself.
            parentForm.patchOnClose = true;
        }
        public void saveSettings()
        {
            String ini_file = "";
            // Each line of the about box becomes a '# ' comment, which the loader skips, so colons
            // in the about text are never read as settings.
            foreach (String line in about.Text.Split('\n'))
            {
                ini_file = ini_file + "# " + line.Trim() + Environment.NewLine;
            }
            ini_file = ini_file + Environment.NewLine + "# Note: this file is re-written often by the main executable; make edits when the program is closed. The file can be made read-only to preserve comments and settings, but this will break in-program configuration." + Environment.NewLine;
            ini_file = ini_file + "# Saved Settings Follow: " + Environment.NewLine;
            ini_file = ini_file + "defaultLinkType: " + parentForm.getLinkType() + Environment.NewLine;
            ini_file = ini_file + "keepOpen: " + keepOpen.ToString() + Environment.NewLine;
            ini_file = ini_file + "addToNewMenu: " + addToNewMenu.ToString() + Environment.NewLine + "addToDragDropMenu: " + addToDragDropMenu.ToString() + Environment.NewLine;
            // A null placement string joins as empty, giving an empty windowPlacement value.
            ini_file = ini_file + "windowPlacement: " + winPlacementBinString + Environment.NewLine;
            // debugMode is written only when true. When it is false, no line is written and the
            // field keeps its default false on the next load.
            if (debugMode)
            {
                ini_file = ini_file + "debugMode: true" + Environment.NewLine;
            }
            // ASCII matches the encoding used by loadSettings. A failed write, such as on a
            // read-only file, is only logged.
            try{File.WriteAllText("linkMaker_settings.ini", ini_file, Encoding.ASCII);
            } catch (Exception e) { parentForm.logger.add("WARNING: Could not write to settings file."); }
        }
        private void settings_Load(object sender, EventArgs e)
        {
            // Runs when the form loads and fills the boxes from the fields, so loadSettings must
            // have run first for the boxes to show the stored values.
            addToNewMenuCheck.Checked = addToNewMenu;
            addToDragDropMenuCheck.Checked = addToDragDropMenu;
            keepOpenCheck.Checked = keepOpen;
            // Windows versions before major version 6 have no UAC, so the elevation option is
            // hidden and disabled there.
            if (Environment.OSVersion.Version.Major < 6)
            {
                noElevationCheck.Enabled = false;
                noElevationCheck.Visible = false;
            }
        }
        private DateTime RetrieveLinkerTimestamp()
        {
            // Called from the constructor, so the calling assembly here is this program's own
            // file.
            String filePath = System.Reflection.Assembly.GetCallingAssembly().Location;
            Byte[] bytes = new Byte[2048];
            Stream file = null;
            try
            {
                file = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                // Only the first 2048 bytes are read, so the header located below must begin
                // inside them.
                file.Read(bytes, 0, 2048);
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
            }
            // Byte 60 holds the 32-bit offset of the PE header, and the 32-bit linker timestamp
            // sits 8 bytes past it, counted in seconds since 1970-01-01 UTC.
            Int32 headerPos = BitConverter.ToInt32(bytes, 60);
            Int32 secondsSince1970 = BitConverter.ToInt32(bytes, headerPos + 8);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(secondsSince1970);
            // Shifts the UTC time toward local time using the Hours component of the current
            // offset.
            dt = dt.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dt).Hours);
            return dt;
        }

        private void exeLocationLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the program folder in the shell, and any exception is caught and ignored.
                System.Diagnostics.Process.Start(exeFile.DirectoryName);
            }
            catch (Exception e1) { /*Nothing we can do if there's no explorer.*/}
        }
    }
}
