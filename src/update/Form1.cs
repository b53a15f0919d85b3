using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Compression;
using System.IO;
using System.Runtime.InteropServices;
using System.Net;
namespace update
{
    public partial class Form1 : Form
    {


        [DllImport("kernel32.dll")]

        public static extern int WinExec(string exeName, int operType);

        public Form1()
        {
            StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
            logAppend("PCR532即将进行升级，请稍后！");

            BackgroundWorker Download_bgworker = new BackgroundWorker();
            Download_bgworker.DoWork += new DoWorkEventHandler(Update_soft);
            Download_bgworker.WorkerReportsProgress = true;
            // Starting the worker in Shown rather than in the constructor means the window handle
            // exists by the time logAppend calls Invoke from the worker thread.
            Shown += delegate { Download_bgworker.RunWorkerAsync(new string[] { "newkey" }); };

        }


        // 日志打印
        private void logAppend(string msg)
        {
            // Update_soft runs on a BackgroundWorker thread, so calls from it are marshalled to
            // the UI thread before touching the text box.
            if (InvokeRequired) { Invoke(new Action<string>(logAppend), msg); return; }
            richTextBox1.AppendText(msg + "\n");
            richTextBox1.ScrollToCaret();
            // Keeps the log short by wiping the whole box once it passes 200 lines, rather than
            // trimming old lines.
            if (richTextBox1.Lines.Length > 200) { richTextBox1.Clear(); }
        }


        private void Update_soft(object sender, DoWorkEventArgs e)
        {
            string update_zip_path = "./nfc-data/tmp/update.zip";
            string xml_download_path = Properties.Settings.Default.xml_download_path;
            string xml_downlad_path_bak1 = Properties.Settings.Default.xml_downlad_path_bak1;
            string xml_downlad_path_bak2 = Properties.Settings.Default.xml_downlad_path_bak2;
            string xml_downlad_path_bak3 = Properties.Settings.Default.xml_downlad_path_bak3;
            // Next(0, 3) yields 0, 1 or 2, and each value selects one configured URL below.
            int newRandomValue = new System.Random().Next(0, 3);
            string download_path;
            switch (newRandomValue)
            {
                case 1:
                    download_path = xml_downlad_path_bak1;
                    break;
                case 2:
                    download_path = xml_downlad_path_bak2;
                    break;
                case 0:
                    download_path = xml_download_path;
                    break;
                case 3:
                    download_path = xml_downlad_path_bak3;
                    break;
                default:
                    download_path = xml_downlad_path_bak1;
                    break;

            }


            try
            {
                //创建语言文件夹
                string path = "./Languages";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                path = "./Templates";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception ex)
            {
                // A failure here is only written to the console, and the update carries on.
                Console.Write(ex.Message);
            }

            //设置20秒超时
            WebClientto wc = new WebClientto(20000);
            try
            {
                // Removes any earlier package so the File.Exists check after the download reflects
                // this download only.
                if (File.Exists(update_zip_path))
                {
                    File.Delete(update_zip_path);
                }

                logAppend("正在下载.......");
                logAppend(download_path);
                wc.DownloadFile(download_path, update_zip_path);
                if (File.Exists(update_zip_path))
                {
                    logAppend("下载完成，将要进行升级");
                }else
                {
                    logAppend("下载失败，请重试！");
                    return;
                }
            }
            catch (Exception ec)
            {
                logAppend(ec.Message);
                logAppend("下载失败，请重试！");
                Console.Write(ec.Message);
                return;
            }

            //解压下载文件
            try
            {
                logAppend("开始解压升级包");
                string decompressionpath = "./nfc-data/tmp/update";
                // ExtractToDirectory throws if a target file already exists, so the old extraction
                // folder is removed first.
                if (Directory.Exists(decompressionpath))
                {
                    Directory.Delete(decompressionpath, true);
                }
                Directory.CreateDirectory(decompressionpath);
                ZipFile.ExtractToDirectory(update_zip_path, decompressionpath);
                logAppend("解压完成，开始更新软件");
            }
            catch (Exception ec)
            {
                // Extraction errors don't return here; a missing updatelist below stops the update
                // instead.
                logAppend(ec.Message);
                Console.Write(ec.Message);
            }
            //读取更新列表，并对原文件进行更新
            string updatelistpath = "./nfc-data/tmp/update/updatelist";
            if (!File.Exists(updatelistpath))
            {
                logAppend("文件损坏，升级失败");
                return;
            }
            // Each non-empty line is a relative path, used both under the extraction folder and
            // against the working directory.
            string[] lines = File.ReadAllLines(updatelistpath);
            List<string> failed_updatelist = new List<string>();
            string updt_path = "./nfc-data/tmp/update/";
            string sourcePath = null;

            foreach (string s in lines)
            {
                if (!s.Equals(""))
                {
                    sourcePath = updt_path + s;
                    try
                    {
                        if (File.Exists(sourcePath))
                        {
                            logAppend("正在删除文件" + s);
                            // File.Move throws if the destination exists, so the installed file is
                            // deleted before the new one is moved in.
                            File.Delete(s);
                            System.Threading.Thread.Sleep(500);
                            logAppend("正在更新文件" + s);
                            File.Move(sourcePath, s);
                        }
                        else
                        {
                            logAppend("正在更新文件" + s);
                            File.Move(sourcePath, s);
                        }
                    }
                    catch (Exception ec)
                    {
                        logAppend(ec.Message);
                        // Failed entries are retried in the loop below.
                        failed_updatelist.Add(s);
                        continue;
                    }

                }
            }
            //错误升级文件尝试，10次
            for (int i = 0; i < 10; i++)
            {
                // Iterates over a copy because successful entries are removed from the list inside
                // the loop.
                foreach (string s in failed_updatelist.ToArray())
                {
                    sourcePath = updt_path + s;
                    try
                    {
                        if (File.Exists(sourcePath))
                        {
                            logAppend("正在删除文件" + s);
                            File.Delete(s);
                            System.Threading.Thread.Sleep(500);
                            logAppend("正在更新文件" + s);
                            File.Move(sourcePath, s);
                        }
                        else
                        {
                            logAppend("正在更新文件" + s);
                            File.Move(sourcePath, s);
                        }
                        failed_updatelist.Remove(s);
                    }
                    catch (Exception ec)
                    {
                        logAppend(ec.Message);
                        logAppend("请使用任务管理器关闭掉PN532CardReader.exe或者PCR532.exe");
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
            if (failed_updatelist.Count > 0)
            {
                logAppend("升级失败，请重试！");
                return;
            }
            logAppend("更新完成，将启动软件");
            System.Threading.Thread.Sleep(1000);
            // The package is deleted only after every file has been replaced.
            File.Delete(update_zip_path);
            // 5 is the Win32 SW_SHOW value, and the executable name resolves against the working
            // directory.
            WinExec("PN532CardReader.exe", 5);
            this.Close();

        }

    }
    /// <summary>
    /// Applies one timeout in milliseconds to both the response wait and each read or write on the
    /// stream.
    /// </summary>
    public class WebClientto : WebClient
    {
        public int Timeout { get; set; }
        public WebClientto(int timeout)
        { this.Timeout = timeout; }
        protected override WebRequest GetWebRequest(Uri address)
        {
            var result = (HttpWebRequest)base.GetWebRequest(address);

            result.Timeout = this.Timeout;
            result.ReadWriteTimeout = this.Timeout;

            return result;
        }
    }
}
