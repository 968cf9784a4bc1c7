using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Media;
using System.Text.RegularExpressions;

namespace linkMaker
{
    public partial class linkMaker : Form
    {
        bool forceExit = false;
        bool firstHide = true;
        bool loadFinished = false;
        bool isActiveWindow = false;
        string notifyString = "";
        bool nameNeverFocused = true;

        string workingDir = "";
        string lastAutoName = "";

        public bool patchOnClose = false;

        public settings currentSettings;
        public log logger;
        public NativeMethods.WINDOWPLACEMENT winPlacement;

        public Mutex ourMutex;

        public bool canDoSymLink = false;
        public bool canDoJunction = false;


        public linkMaker()
        {
            InitializeComponent();

            logger = new log(this);

            Icon = Cliver.IconRoutines.HostIcon;

            canDoSymLink = System.Environment.OSVersion.Version.Major >= 6;
            canDoJunction = System.Environment.OSVersion.Version.Major >= 5;


            // user interface privilege isolation fix
            if (Environment.OSVersion.Version.Major >= 6)
            {
                NativeMethods.ChangeWindowMessageFilter(NativeMethods.WM_DROPFILES, 1);
                NativeMethods.ChangeWindowMessageFilter(0x48, 1);
                NativeMethods.ChangeWindowMessageFilter(NativeMethods.WM_COPYGLOBALDATA, 1);
            }

            if (!canDoSymLink)
            {
                symLinkRadio.Enabled = false;
            }

            if (!canDoJunction)
            {
                junctionRadio.Enabled = false;
            }



            if (canDoSymLink)
            {
                symLinkRadio.Checked = true;
            }
            else
            {
                shortcutRadio.Checked = true;
            }

            currentSettings = new settings(this);
            currentSettings.loadSettings();

            log("OS Version: " + Environment.OSVersion.ToString(), logPriority.Debug);
            log("canDoSymLink=" + canDoSymLink.ToString(), logPriority.Debug);
            log("canDoJunction=" + canDoJunction.ToString(), logPriority.Debug);
        }//constructor

        public void hideForm()
        {
            notifyIcon.Visible = true;
            if (firstHide)
            {
                notifyIcon.ShowBalloonTip(10000, "linkMaker", "Program hidden, right click here to terminate", ToolTipIcon.Info);
                firstHide = false;
            }
            this.Hide();
        }

        public void showlinkMaker()
        {
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
            Visible = true;
            Activate();
        }

        private void quitBtn_Click(object sender, EventArgs e)
        {
            forceExit = true;
            this.Close();
        }

        private void linkMaker_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (currentSettings.hideOnClose && e.CloseReason == CloseReason.UserClosing && !forceExit)
            {
                hideForm();
                e.Cancel = true;
                return;
            }

            pipeWorker.CancelAsync();
            
            NativeMethods.GetWindowPlacement(this.Handle, out winPlacement);
            currentSettings.winPlacementBinString = utility.winPlacementToString(winPlacement);
            currentSettings.saveSettings();


            if (patchOnClose)
            {
                if(currentSettings.noElevate == !currentSettings.doesProcessRequestElevation())
                    return;

                File.Copy(currentSettings.exeFile.FullName, "linkMaker.patcher.exe", true);
                markZoneZero("linkMaker.patcher.exe");

                Process.Start("linkMaker.patcher.exe", "-p \"" +  currentSettings.exeFile.Name + "\"");
             }
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                showlinkMaker();
            }
        }

        public void notify(string message)
        {
            if (notifyString == null)
                notifyString = "";
            if (notifyString.Length > 1)
                notifyString += "\n";

            notifyString += message;
            notifyTimer.Start();
        }

        private bool realFileExists()
        {
            return false;
        }

        private void notifyTimer_Tick(object sender, EventArgs e)
        {
            if (notifyString.Length > 1)
                notifyIcon.ShowBalloonTip(10000, "linkMaker", notifyString, ToolTipIcon.Info);
            notifyString = "";
            notifyTimer.Stop();
        }

        SizeF currentDPIScaler = new SizeF(1, 1);
        protected override void ScaleControl(SizeF scale, BoundsSpecified specified)
        {
            currentDPIScaler = new SizeF(currentDPIScaler.Width * scale.Width, currentDPIScaler.Height * scale.Height);
            base.ScaleControl(scale, specified);
        }




        private void linkMaker_Load(object sender, EventArgs e)
        {

            if (!currentSettings.debugMode)
                lastLog.Visible = showLog.Visible = false;

            if (currentSettings.winPlacementBinString != null && currentSettings.winPlacementBinString.Length > 10)
            {
                this.SuspendLayout();
                try
                {
                    winPlacement = utility.stringToWinPlacement(currentSettings.winPlacementBinString);
                    NativeMethods.SetWindowPlacement(this.Handle, ref winPlacement);
                }
                catch (Exception ex)
                {
                    logger.add("Warning: Bad window placement: " + ex.ToString());
                }
                this.ResumeLayout();
            }

            var iconSize = SystemInformation.SmallIconSize;

            log("selecting icon size: " + iconSize.Width, logPriority.Debug);

            switch (iconSize.Width)
            {
                case 16:
                    notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 16, 16);
                    break;
                case 32:
                    notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 32, 32);
                    break;
                case 48:
                    notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 48, 48);
                    break;
                case 64:
                    notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 64, 64);
                    break;
                default:
                    notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 256, 256);
                    break;
                
            }


            pipeWorker.RunWorkerAsync();

            if (!currentSettings.debugMode)
            {
                showLog.Visible = false;
                lastLog.Visible = false;
            }

            NativeMethods.DragAcceptFiles(this.Handle, true);



            loadFinished = true;

            processCommandLine();


            log("Scaling factor: " + currentDPIScaler.Width.ToString());

            sf = currentDPIScaler.Width;




            placeRadios();


            log("Program initilized.");
        }

        public void log(string toLog, logPriority priority = logPriority.Standard)
        {
            bool critical = false;
            if (priority == logPriority.Critical)
                critical = true;
            
            if (priority == logPriority.Debug)
                if (!currentSettings.debugMode)
                    return;

            logger.add(toLog, critical);
            lastLog.Text = logger.lastLogged;
        }

        private void settingsBtn_Click(object sender, EventArgs e)
        {
            showSettings();
        }

        public void showSettings()
        {
            currentSettings.Show();
        }

        private void showLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            logger.showForm();
        }



        private void hideBtn_Click(object sender, EventArgs e)
        {
            hideForm();
        }

        private void linkMaker_ResizeEnd(object sender, EventArgs e)
        {
            NativeMethods.GetWindowPlacement(this.Handle, out winPlacement);
            currentSettings.winPlacementBinString = utility.winPlacementToString(winPlacement);
        }

        public void markZoneZero(string fileName)
        {
            
            if (utility.readAltDataStream(fileName + ":Zone.Identifier").Length < 1)
                return;

            utility.writeAltDataStream(fileName + ":Zone.Identifier", "[ZoneTransfer]\nZoneId=0");
        }



        private void pipeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            NamedPipeServerStream pipe = new NamedPipeServerStream("dupeKill.CommPipe.ht8x3sGEXaTYaus4MIJHFg3A6", PipeDirection.InOut);

            while (!pipeWorker.CancellationPending)
            {
                pipeWorker.ReportProgress(0, "pipeWorker is awaiting a connection...");
                pipe.WaitForConnection();
                StreamReader pReader = new StreamReader(pipe);
                StreamWriter pWriter = new StreamWriter(pipe);
                pipeWorker.ReportProgress(0, "got a connection on the pipe, will read in data...");

                string strIn = pReader.ReadLine();
                if (strIn == null)
                {
                    pipe.Disconnect();
                    continue;
                }

                if (strIn.Trim().Length == 0)
                {
                    this.Invoke(new MethodInvoker(showlinkMaker));
                }
                else
                {
                    this.Invoke(new processCommandLineCallBack(processCommandLine), strIn);

                }
                

                string handle = (string)this.Invoke(new Func<string>(() => Handle.ToString()));
                pipeWorker.ReportProgress(0, "sending handle over pipe: " + handle);
                pWriter.WriteLine(handle);
                pWriter.Flush();
                pipe.Flush();
                pipe.Disconnect();

                pipeWorker.ReportProgress(0, "pipeWorker iteration complete, looping...");
            }
            pipe.Close();
        }

        private void pipeWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            log((string)e.UserState, logPriority.Debug);
        }


        private delegate void processCommandLineCallBack(string commandLine);

        public void processCommandLine()
        {
            processCommandLine(Environment.CommandLine);
        }

        

        public void processCommandLine(string commandLine)
        {
            bool updatePath = false;
            while (true)
            {
                log("cmd: " + commandLine);
                commandLine = commandLine.Trim();

                

                if (commandLine.StartsWith("-t") || commandLine.StartsWith("/t"))
                {
                    commandLine = commandLine.Substring(2);
                    commandLine = commandLine.Trim();
                    int spaceLoc = -1;
                    if (commandLine.StartsWith("\""))
                    {
                        commandLine = commandLine.Substring(1);
                        spaceLoc = commandLine.IndexOf('"');
                    }
                    else
                    {
                        spaceLoc = commandLine.IndexOf(' ');
                    }
                    if (spaceLoc < 0)
                        spaceLoc = commandLine.Length;
                    string thePath = commandLine.Substring(0, spaceLoc);
                    if (spaceLoc + 1 < commandLine.Length)
                        spaceLoc++;
                    thePath = thePath.Replace(".linkMaker_ext", "");
                    commandLine = commandLine.Substring(spaceLoc);

                    targetText.Text = thePath;
                }
                else if (commandLine.StartsWith("-d") || commandLine.StartsWith("/d"))
                {
                    commandLine = commandLine.Substring(2);
                    commandLine = commandLine.Trim();
                    int spaceLoc = -1;
                    if (commandLine.StartsWith("\""))
                    {
                        commandLine = commandLine.Substring(1);
                        spaceLoc = commandLine.IndexOf('"');
                    }
                    else
                    {
                        spaceLoc = commandLine.IndexOf(' ');
                    }
                    if (spaceLoc < 0)
                        spaceLoc = commandLine.Length;
                    string thePath = commandLine.Substring(0, spaceLoc);

                    log("dst: " + thePath);

                    thePath = thePath.Replace("New Link.linkMaker_ext", "");

                    try
                    {
                        if (Directory.Exists(thePath))
                        {
                            updatePath = true;

                            char[] charsToTrim = { '\\', '/'};

                            thePath = thePath.TrimEnd(charsToTrim) + "\\";

                            log("is dir: |" + thePath + "|");


                            workingDir = Path.GetDirectoryName(thePath).TrimEnd(charsToTrim) + "\\"; 
                            thePath += "New Link";
                            lastAutoName = thePath;

                        }
                    }
                    catch (Exception ee)
                    {
                        log("Command line error, bad dest path: " + ee.ToString());
                    }
                    log("wd: " + workingDir);




                    nameText.Text = thePath;

                    

                    if (spaceLoc + 1 < commandLine.Length)
                        spaceLoc++;
                    commandLine = commandLine.Substring(spaceLoc);
                }
                else if (commandLine.StartsWith("-p") || commandLine.StartsWith("/p"))
                {
                    commandLine = commandLine.Substring(2);
                    commandLine = commandLine.Trim();
                    int spaceLoc = -1;
                    if (commandLine.StartsWith("\""))
                    {
                        commandLine = commandLine.Substring(1);
                        spaceLoc = commandLine.IndexOf('"');
                    }
                    else
                    {
                        spaceLoc = commandLine.IndexOf(' ');
                    }
                    if (spaceLoc < 0)
                        spaceLoc = commandLine.Length;
                    string thePath  = commandLine.Substring(0, spaceLoc);

                    log("patching: " + thePath);

                    try
                    {

                        for (int i = 0; i< 20; i++)
                        {
                            if (System.IO.File.Exists(thePath))
                                System.IO.File.Delete(thePath);

                            if (!System.IO.File.Exists(thePath))
                                break;
                            System.Threading.Thread.Sleep(64);
                        }
                        



                        System.IO.FileStream patchTarget = System.IO.File.OpenRead(currentSettings.exeFile.FullName);
                        long patchOffset = patchTarget.Seek(-8 * 1024, System.IO.SeekOrigin.End);

                        byte[] readback = new byte[8 * 1024];
                        patchTarget.Read(readback, 0, 8 * 1024);
                        int insertTo = utility.bytepos(readback, System.Text.Encoding.UTF8.GetBytes("<requestedExecutionLevel level=\""));
                        if (insertTo == -1)
                        {
                            System.Windows.Forms.MessageBox.Show("Could not find manifest elevation flag, unable to patch!");
                            patchTarget.Close();
                            return;
                        }
                        patchOffset += insertTo;

                        System.IO.FileStream patcheeStream = new System.IO.FileStream(thePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, FileShare.ReadWrite | FileShare.Delete, 8192, FileOptions.None);
                        patchTarget.Seek(0, System.IO.SeekOrigin.Begin);
                        patchTarget.CopyTo(patcheeStream);
                        patchTarget.Close();

                        patcheeStream.Seek(patchOffset, SeekOrigin.Begin);
                        byte[] patch;
                        if (!currentSettings.noElevate)
                        {
                            patch = System.Text.Encoding.UTF8.GetBytes("<requestedExecutionLevel level=\"asInvoker\"        ");
                        }else{
                            patch = System.Text.Encoding.UTF8.GetBytes("<requestedExecutionLevel level=\"highestAvailable\" ");
                        }
                        patcheeStream.Write(patch, 0, patch.Length);


                        patcheeStream.Close();


                        this.markZoneZero(thePath);
                        File.WriteAllText("linkMakerDeletePacher.bat", ":loop\ndel linkMaker.patcher.exe\n if exist \"linkMaker.patcher.exe\" goto loop\ndel  linkMakerDeletePacher.bat");

                        Process.Start("linkMakerDeletePacher.bat");
                        this.Close();
                    }
                    catch (Exception ee)
                    {
                        log("Problem patching original exe: " + ee.ToString());
                    }


                    if (spaceLoc + 1 < commandLine.Length)
                        spaceLoc++;
                    commandLine = commandLine.Substring(spaceLoc); 
                }
                else
                {
                    int spaceLoc = -1;
                    if (commandLine.StartsWith("\""))
                    {
                        commandLine = commandLine.Substring(1);
                        spaceLoc = commandLine.IndexOf('"') + 1;
                    }
                    else
                    {
                        spaceLoc = commandLine.IndexOf(' ');
                    }
                    if (spaceLoc == -1)
                        break;
                    commandLine = commandLine.Substring(spaceLoc);
                }


                

            }
            if (updatePath)
                updateDestText();
        }



        private void linkMaker_Shown(object sender, EventArgs e)
        {
        }

        private void linkMaker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && NativeMethods.formActive())
            {
                hideForm();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.S && e.Control)
            {
                shortcutRadio.Checked = true;
            }
            if (e.KeyCode == Keys.L && e.Control)
            {
                symLinkRadio.Checked = true;
            }
            if (e.KeyCode == Keys.J && e.Control)
            {
                junctionRadio.Checked = true;
            }
            if (e.KeyCode == Keys.F12)
            {
                if (currentSettings.debugMode)
                    currentSettings.debugMode = lastLog.Visible = showLog.Visible = false;
                else
                    currentSettings.debugMode = lastLog.Visible = showLog.Visible = true;
            }
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showlinkMaker();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            forceExit = true;
            Close();
        }

        private void linkMaker_Activated(object sender, EventArgs e)
        {
            isActiveWindow = true;
        }


        private void linkMaker_Deactivate(object sender, EventArgs e)
        {
            isActiveWindow = false;
        }

        void CreateShortcut(string target, string destination, string args = "")
        {
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            string shortcutAddress = destination + ".lnk";
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutAddress);
            shortcut.Description = destination;
            if (args.Trim().Length > 0)
            {
                shortcut.Arguments = args;
            }
            shortcut.TargetPath = target;
            shortcut.Save();
        }


        
        public string getLinkType()
        {
            if(shortcutRadio.Checked)
                return "shortcut";
            if(symLinkRadio.Checked)
                return "symLink";
            return "junection";

        }

        public void setLinkType(string linkType)
        {
            logger.add("Setting link type to: " + linkType);

            if(linkType == "shortcut")
                this.shortcutRadio.Checked = true;
            else if(linkType == "symLink")
                this.symLinkRadio.Checked = true;
            else
                this.junctionRadio.Checked = true;


        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            string errors = "";

            if (shortcutRadio.Checked)
            {
                try
                {
                    CreateShortcut(targetText.Text, nameText.Text, argsBox.Text);
                }
                catch (Exception ex)
                {
                    errors = "Problem while creating shortcut:" + System.Environment.NewLine + System.Environment.NewLine + ex.ToString();
                }
            }

            if (symLinkRadio.Checked)
            {
                #region symLink
                if (Directory.Exists(targetText.Text))
                {
                    string fullFrom = System.IO.Path.GetFullPath(targetText.Text);
                    string fullTo = System.IO.Path.GetFullPath(nameText.Text);

                    log("calling CreateSymbolicLink.Create(\"" + fullTo + "\",\"" + fullFrom + "\", NativeMethods.SymbolicLinkType.Directory);");

                    try
                    {
                        NativeMethods.CreateSymbolicLinkW(fullTo, fullFrom, NativeMethods.SymbolicLinkType.Directory);
                    }
                    catch (Exception ex)
                    {
                        errors = "Problem while creating Symbolic Link:" + System.Environment.NewLine + System.Environment.NewLine + ex.ToString();
                    }


                }
                else if (File.Exists(targetText.Text))
                {
                    string fullFrom = System.IO.Path.GetFullPath(targetText.Text);
                    string fullTo = System.IO.Path.GetFullPath(nameText.Text);

                    log("calling CreateSymbolicLink.Create(\"" + fullTo + "\",\"" + fullFrom + "\", NativeMethods.SymbolicLinkType.File);");

                    try
                    {
                        NativeMethods.CreateSymbolicLinkW(fullTo, fullFrom, NativeMethods.SymbolicLinkType.File);
                    }
                    catch (Exception ex)
                    {
                        errors = "Problem while creating Symbolic Link:" + System.Environment.NewLine + System.Environment.NewLine + ex.ToString();
                    }
                }

                if (!File.Exists(nameText.Text) && !Directory.Exists(nameText.Text))
                {
                    if (Directory.Exists(targetText.Text))
                    {
                        

                        log("calling CreateSymbolicLink.Create(\"" + nameText.Text + "\",\"" + targetText.Text + "\", NativeMethods.SymbolicLinkType.Directory);");
                        try
                        {
                            NativeMethods.CreateSymbolicLinkW(nameText.Text, targetText.Text, NativeMethods.SymbolicLinkType.Directory);
                        }
                        catch (Exception ex)
                        {
                            errors = "Problem while creating Symbolic Link:" + System.Environment.NewLine + System.Environment.NewLine + ex.ToString();
                        }


                    }
                    else if (File.Exists(targetText.Text))
                    {
                        log("calling CreateSymbolicLink.Create(\"" + nameText.Text + "\",\"" + targetText.Text + "\", NativeMethods.SymbolicLinkType.File);");

                        try
                        {
                            NativeMethods.CreateSymbolicLinkW(nameText.Text, targetText.Text, NativeMethods.SymbolicLinkType.File);
                        }
                        catch (Exception ex)
                        {
                            errors = "Problem while creating Symbolic Link:" + System.Environment.NewLine + System.Environment.NewLine + ex.ToString();
                        }

                    }
                    if (!File.Exists(nameText.Text) && !Directory.Exists(nameText.Text))
                    {
                        errors = "Problem while creating Symbolic Link (check privilege):" + System.Environment.NewLine + System.Environment.NewLine + nameText.Text;
                    }
                }

                
                #endregion
            }

            if (junctionRadio.Checked)
            {
                #region junction
                if (Directory.Exists(targetText.Text))
                {
                    log("calling JunctionPoint.Create(\"" + nameText.Text + "\",\"" + targetText.Text + "\", true);");

                    try
                    {
                        JunctionPoint.Create(nameText.Text, targetText.Text, true);
                    }
                    catch (Exception ex)
                    {
                        errors = "Problem while creating Junction Point:" + System.Environment.NewLine + System.Environment.NewLine + ex.ToString();
                    }


                }
                else if (File.Exists(targetText.Text))
                {


                    log("calling NativeMethods.CreateHardLink(\"" + nameText.Text + "\",\"" + targetText.Text + "\", IntPtr.Zero);");

                    try
                    {
                        NativeMethods.CreateHardLink(nameText.Text, targetText.Text, IntPtr.Zero);
                    }
                    catch (Exception ex)
                    {
                        errors = "Problem while creating Hard Link:" + System.Environment.NewLine + System.Environment.NewLine + ex.ToString();
                    }
                }
                #endregion
            }

            if (!File.Exists(targetText.Text) && !Directory.Exists(targetText.Text))
            {
                if(errors != "")
                    errors += System.Environment.NewLine + System.Environment.NewLine;
                errors += "Target does not seem to be a valid file or folder." + System.Environment.NewLine + "Link creation may not have been successful.";
            }


            if (errors != "")
            {
                if(System.Windows.Forms.MessageBox.Show(errors + System.Environment.NewLine + System.Environment.NewLine + "Hit Retry to go back, or Cancel to quit." , "Error", System.Windows.Forms.MessageBoxButtons.RetryCancel) != System.Windows.Forms.DialogResult.Retry)
                    this.Close();
            }
            else
            {
                if (currentSettings.keepOpen)
                {
                    SystemSounds.Asterisk.Play();
                    this.targetText.Text = "";
                }
                else
                    this.Close();
            }
        }

        protected override void WndProc(ref Message message)
        {
            switch (message.Msg)
            {
                case NativeMethods.WM_DROPFILES:
                    {
                        logger.add("Got WM_DROPFILES message, processing...");
                        IntPtr hDrop = message.WParam;
                        uint numFiles = NativeMethods.DragQueryFile(hDrop, 0xFFFFFFFF, null, 0);
                        for (uint i = 0; i < numFiles; i++)
                        {
                            StringBuilder sb = new StringBuilder(1024);
                            NativeMethods.DragQueryFile(hDrop, i, sb, 1024);
                            logger.add(sb.ToString());
                            targetText.Text = sb.ToString();

                        }
                        NativeMethods.DragFinish(hDrop);
                        
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            base.WndProc(ref message);

        }



        private void chooseFileBtn_Click(object sender, EventArgs e)
        {
            targetPicker.ValidateNames  = targetPicker.CheckFileExists = false;
            targetPicker.FileName       = "{Press Open now to select the parent folder}";
            try
            {
                targetPicker.InitialDirectory = Path.GetDirectoryName(targetText.Text);
            }
            catch (Exception)
            {
            }

            if (targetPicker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                targetText.Text = targetPicker.FileName.Replace("{Press Open now to select the parent folder}", "");
            }

             
        }

        public string getValidFileName(string newName)
        {
            string extention            = System.IO.Path.GetExtension(newName);
            string pathWithoutExtension = newName.Substring(0, newName.Length - extention.Length);
            pathWithoutExtension = Regex.Replace(pathWithoutExtension, @"\([0-9]+\)$", "");

            for (int i = 1; (File.Exists(newName) || Directory.Exists(newName)) && i < 1000; i++)
            {
                newName = pathWithoutExtension + "." + i + extention;
            }
            return newName;
        }

        public void autoFillName(string newName)
        {
            if (!loadFinished)
                return;

            log("current vs last vs new: " + nameText.Text + " vs " + lastAutoName + " vs " + newName, logPriority.Debug);
            newName = getValidFileName(newName);

            if (nameText.Text.Length == 0 || lastAutoName.Length == 0 || nameText.Text == "New Link" || lastAutoName == nameText.Text)
                nameText.Text = newName;

            lastAutoName = newName;

        }

        private void updateDestText()
        {
            if (shortcutRadio.Checked)
            {
                argsLabel.Visible = true;
                argsBox.Visible = true;
            }
            else
            {
                argsLabel.Visible = false;
                argsBox.Visible = false;
            }
            string postFix = shortcutRadio.Checked ? " - Shortcut" : "";

            if (Directory.Exists(targetText.Text))
            {
                this.validTargetInfo.Text = "[Target is a Valid Directory!]";
                this.validTargetInfo.ForeColor = System.Drawing.Color.DarkGreen;


                string tmp = targetText.Text.TrimEnd(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });

                int lastLoc = tmp.LastIndexOfAny(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });

                if (tmp.Length - (lastLoc + 1) > 0)
                    tmp = tmp.Substring(lastLoc + 1);

                foreach (char invalidFileNameChar in System.IO.Path.GetInvalidFileNameChars())
                {
                    tmp = tmp.Replace(invalidFileNameChar.ToString(), "");
                }

                string pathPart = System.IO.Path.GetDirectoryName(targetText.Text);
                if (workingDir == "" && pathPart != null && pathPart.Length > 0)
                {
                    char[] charsToTrim = { '\\', '/' };

                    workingDir = pathPart.TrimEnd(charsToTrim) + "\\";
                }
                log("~" + workingDir + "~" + tmp + "~" + postFix + "~");
                autoFillName(workingDir + tmp + postFix);
            }
            else if (File.Exists(targetText.Text))
            {
                this.validTargetInfo.Text = "[Target is a Valid File!]";
                this.validTargetInfo.ForeColor = System.Drawing.Color.DarkGreen;
                if (workingDir == "")
                {
                    workingDir = System.IO.Path.GetDirectoryName(targetText.Text) + "\\";
                }
                autoFillName(workingDir + System.IO.Path.GetFileName(targetText.Text) + postFix);
            }
            else
            {
                this.validTargetInfo.Text = "Type or Pick a target file or folder. (You can drag a target here too.)";
                this.validTargetInfo.ForeColor = System.Drawing.Color.DarkRed;
                autoFillName(workingDir + "New Link" + postFix);

            }
            
        }

        private void targetText_TextChanged(object sender, EventArgs e)
        {
            updateDestText();
        }

        private void nameText_Enter(object sender, EventArgs e)
        {
            nameNeverFocused = false;
        }

        private void chooseDestBtn_Click(object sender, EventArgs e)
        {
            destPicker.FileName         = nameText.Text;
            try
            {
                destPicker.InitialDirectory = Path.GetDirectoryName(nameText.Text);
            }
            catch (Exception)
            {
            }
            if (destPicker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                nameNeverFocused = false;
                nameText.Text = destPicker.FileName;
            }
        }

        public void placeRadios()
        {
            shortcutRadio.SetBounds((int)(12 * sf), shortcutRadio.Location.Y, shortcutRadio.Size.Width, shortcutRadio.Size.Height);
            symLinkRadio.SetBounds((int)(groupBox1.Size.Width * .5) - (int)(50 * sf), symLinkRadio.Location.Y, symLinkRadio.Size.Width, symLinkRadio.Size.Height);
            junctionRadio.SetBounds(groupBox1.Size.Width - (int)(152 * sf), junctionRadio.Location.Y, junctionRadio.Size.Width, junctionRadio.Size.Height);
        }

        float sf = 1;
        private void linkMaker_Resize(object sender, EventArgs e)
        {
            placeRadios();
        }

        private void shortcutRadio_CheckedChanged(object sender, EventArgs e)
        {
            updateDestText();
        }

        



        private void nameText_TextChanged(object sender, EventArgs e)
        {


        }

        private void symLinkRadio_CheckedChanged(object sender, EventArgs e)
        {
            updateDestText();
        }




        private void junctionRadio_CheckedChanged(object sender, EventArgs e)
        {
            updateDestText();
        }




    }
}
