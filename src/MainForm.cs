/*
 * Downloads one plugin DLL into a temporary folder under the user's documents, copies it into two
 * fixed application folders, and logs each step to the multiline text box. The Install click
 * prepares the folder and log, then starts the background worker, whose DoWork performs only the
 * download on a worker thread. RunWorkerCompleted runs back on the UI thread, so it can write to
 * the text box while it checks for the downloaded file, tries each copy, deletes the temporary
 * folder and relabels Cancel as Finish. Paths and the file name are rebuilt in each handler rather
 * than shared through fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PackageInstaller
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Static, so the token source and task created by each Install click replace the previous
        /// ones across all MainForm instances.
        /// </summary>
        private static CancellationTokenSource cts;
        private static Task task;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Focuses the image panel on load, so no text box starts with a focus caret.
            this.ActiveControl = this.BluePanel;
        }

        /// <summary>
        /// Lets both the handlers and outside callers reach the progress log box.
        /// </summary>
        public TextBox getTextBox()
        {
            return this.textBoxAct;
        }
        private void btnInstall_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled first and never re-enabled here, so one click can start at most one
                // download run.
                btnInstall.Enabled = false;

                TextBox tb = getTextBox();
                
                this.ActiveControl = tb;
                tb.ScrollBars = ScrollBars.Vertical;

                tb.AppendText("  Begin initialization process\r\n");
                
                // Resolves to Documents\tmp\plugins; DoWork and RunWorkerCompleted rebuild the
                // same string and must stay in step with it.
                string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\tmp\plugins";
                tb.AppendText("  Create temp folder\r\n");

                // Creates any missing parent folders and does nothing if the folder already
                // exists; it must exist before DoWork saves the file into it.
                System.IO.Directory.CreateDirectory(path);

                tb.AppendText("  Searching for installation package\r\n");

                tb.AppendText("  Please wait while system is downloading\r\n");
                tb.AppendText("  installation files\r\n");
                tb.AppendText("  This may take some time...\r\n");

                // Exec background worker for download
                backgroundWorker.RunWorkerAsync();

                Thread.Sleep(2000);
               
                cts = new CancellationTokenSource();
                task = new Task(CalculateProgress, cts.Token);

                // Start the task
                task.Start();
                
            }
            catch (Exception)
            {
                TextBox tb = getTextBox();
                tb.AppendText("  Unfortunately there is an unexpected error. \r\n");
                tb.AppendText("  Installation process will now aborted. \r\n");
            }
           
            // Right after a successful RunWorkerAsync the worker still reports busy, so this
            // relabels the button only when the worker never started, for example when
            // CreateDirectory threw.
            if (!backgroundWorker.IsBusy)
                btnCancel.Text = "Finish";

        }

        /// <summary>
        /// Runs on a thread-pool thread and must not touch controls; a failure message travels to
        /// the completion handler only through e.Result.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\tmp\plugins";
            using (WebClient wc = new WebClient())
            {
                try
                {
                    // The PLUGIN_URL environment variable overrides the built-in address, and the
                    // file is saved under the fixed name that RunWorkerCompleted looks for.
                    wc.DownloadFile(Environment.GetEnvironmentVariable("PLUGIN_URL") ?? "https://download.vendor.example/files/1005.00.SmartAgentClient.dll", path + "\\1005.00.SmartAgentClient.dll");
                }
                catch (Exception ex)
                {
                    // Catching here keeps e.Error null, so the completion handler can read
                    // e.Result and print the reason.
                    e.Result = ex.Message;
                }
            }

        }

        /// <summary>
        /// Success is judged by whether the file exists on disk, not by e.Result; a file left from
        /// an earlier run would also count as downloaded.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\tmp\plugins";

            string programFilesSPDir = "";

            TextBox tb = getTextBox();
            //Copy files wherever we need them

            string pluginFileName = "1005.00.SmartAgentClient.dll";
            string sourcePath = System.IO.Path.Combine(path, pluginFileName);
            System.IO.FileInfo file = new System.IO.FileInfo(sourcePath);

            if (file.Exists)
            {
                tb.AppendText("  Done\r\n");

                // 1. Check if www folders exists
                if (System.IO.Directory.Exists(@"C:\Program Files (x86)"))
                {
                    // Chosen from whether the x86 Program Files folder exists, which is present on
                    // 64-bit Windows.
                    programFilesSPDir = @"C:\Program Files (x86)\Travelport\Smartpoint";
                }
                else
                {
                    programFilesSPDir = @"C:\Program Files\Travelport\Smartpoint";
                }

                tb.AppendText("  Try to copy Plugin files to the Program files SP location...\r\n");
                string programFilesSPPath = System.IO.Path.Combine(programFilesSPDir, pluginFileName);
                // Only an existing target folder is tried; none is created.
                if (System.IO.Directory.Exists(programFilesSPDir))
                {
                    try
                    {
                        // Overwrite is true, so an older copy of the DLL is replaced instead of
                        // raising an error.
                        File.Copy(sourcePath, programFilesSPPath, true);
                        tb.AppendText("  Files have been copied to Program files SP location\r\n");
                    }
                    catch (Exception)
                    {
                        tb.AppendText("  Can't copy Smart Agent files, access denied!\r\n");
                        tb.AppendText("  Smart Agent client will not be installed for Smartpoint, contact your admin to increase the rights on your machine!\r\n");
                    }
                }
                else
                {
                    tb.AppendText("  Can't copy Smart Agent files, requested Smartpoint path doesn't exist.\r\n");
                }

                // 2. Check ApplicationData folder
                programFilesSPDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Travelport\Smartpoint\Core";
                tb.AppendText("  Try to copy Plugin files to the AppData SP location...\r\n");

                // The second target is reused with the same file name under the roaming AppData
                // path, and each copy is tried whether or not the first one worked.
                programFilesSPPath = System.IO.Path.Combine(programFilesSPDir, pluginFileName);
                if (System.IO.Directory.Exists(programFilesSPDir))
                {
                    try
                    {
                        File.Copy(sourcePath, programFilesSPPath, true);
                        tb.AppendText("  Files have been copied to AppData SP location\r\n");
                    }
                    catch(Exception)
                    {
                        tb.AppendText("  Can't copy Smart Agent files to AppData, access denied!\r\n");
                        tb.AppendText("  Smart Agent client will not be installed for Smartpoint, contact your admin to increase the rights on your machine!\r\n");
                    }
                }
                else
                {
                    tb.AppendText("  Can't copy Smart Agent files, requested Smartpoint path doesn't exist.\r\n");
                }

                tb.AppendText("  Installation process completed!\r\n");

            }
            else
            {
                tb.AppendText("  There is an error occured, source package was not downloaded.\r\n");
                // On the success path of DoWork e.Result is null, so this line then prints only
                // the indent.
                tb.AppendText("  " + e.Result + "\r\n");
                tb.AppendText("  Installation process will now aborted. \r\n");
            }

            // Delete temp files
            tb.AppendText("  Deleting temporary files...\r\n");
            // Runs on both the success and the failure path, removing the downloaded file with its
            // folder.
            try
            {
                System.IO.Directory.Delete(path, true);
            }
            catch (Exception)
            {
                // Waits five seconds and tries once more; a second failure is ignored, leaving the
                // folder in place.
                System.Threading.Thread.Sleep(5000);
                try
                {
                    System.IO.Directory.Delete(path, true);
                }
                catch (Exception) {
                }
            }
            tb.AppendText("  Done\r\n");
            tb.AppendText("  Press the Finish button to close the dialog\r\n");
            btnCancel.Text = "Finish";

        }

        /// <summary>
        /// The task started by the Install click runs only this three-second wait on a pool thread.
        /// </summary>
        private void CalculateProgress()
        {
            // Wait a while
            System.Threading.Thread.Sleep(3000);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the whole application, whether the button reads Cancel or Finish.
            Application.Exit();
        }

        private void MainForm_Click(object sender, EventArgs e)
        {

        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void TextBblock_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
