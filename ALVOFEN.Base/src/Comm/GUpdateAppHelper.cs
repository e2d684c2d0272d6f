/*
 * Keeps the application and its separate updater program current by asking a web service for
 * version data and acting on the answer. InitVersion drives the flow: it first calls GetVerion for
 * the updater itself and, when needed, DownloadUpdateApp fetches a zip and copies its files into
 * GAppInfo.UpdateDir. It then calls GetVerion for the application and, when needed,
 * DownloadLasterVersion writes Update.xml into the same folder and launches ALVOFEN.Update.exe
 * from there. All four methods share GAppInfo.UpdateDir as the place where the updater, its config
 * and the handoff file live.
 */
using System;
using System.Linq;
using System.Text;
using ALVOFEN.Base.Entity;
using System.IO;
using ALVOFEN.Utility;
using System.Windows.Forms;
namespace ALVOFEN.Base.Comm
{
    public class GUpdateAppHelper
    {
        /// <summary>
        /// 下载更新程序
        /// </summary>
        public static  void DownloadUpdateApp(Entity.ProgramMenu menu)
        {
            //解压到临时目录
            
            try
            {
                // UpdateDir is created first because both the download target and the extraction
                // folder sit inside it.
                if (!Directory.Exists(GAppInfo.UpdateDir))
                {
                    Directory.CreateDirectory(GAppInfo.UpdateDir);
                }

                // The zip and the extraction folder are named temp plus a 14-digit yyyyMMddHHmmss
                // stamp, so each run uses fresh paths next to the files they replace.
                string savepath = Path.Combine(GAppInfo.UpdateDir, string.Format("temp{0}.zip", DateTime.Now.ToString("yyyyMMddHHmmss")));
             
                
                string temp = Path.Combine(GAppInfo.UpdateDir, string.Format("temp{0}", DateTime.Now.ToString("yyyyMMddHHmmss")));
                // Nothing is unpacked unless HttpFileDownload reports success; a false result
                // leaves the folder unchanged apart from its creation above.
                bool isDownloaded = HttpFileDownload.DownloadFile(menu.DownUrl, savepath);
                if (isDownloaded)
                {
                    try
                    {
           
                        ZipHelper helper = new ZipHelper();
                        helper.UnZip(savepath, temp);
                        DirectoryInfo _di = new DirectoryInfo(temp);
                        // Only files at the top level of the extracted folder are copied, because
                        // GetFiles without options does not descend into subfolders; nested
                        // content is removed along with the temp folder.
                        foreach (FileInfo file in _di.GetFiles())
                        {
                            // File.Copy without an overwrite flag throws when the target exists,
                            // so any existing copy is deleted first.
                            if (File.Exists(Path.Combine(GAppInfo.UpdateDir, file.Name)))
                            {
                                File.Delete(Path.Combine(GAppInfo.UpdateDir, file.Name));                                             
                            }
                            File.Copy(file.FullName, Path.Combine(GAppInfo.UpdateDir, file.Name));
     
                        }
                    }
                    catch(Exception ex)
                    {
                        ALVOFEN.Main.Common.LogMange.WriteException("升级程序异常: "+ex.Message);
                        // Returning here still runs the finally block, so the zip and the temp
                        // folder are removed even after a failed extraction or copy.
                        return;
                    }
                    finally
                    {
                        // Cleanup errors are ignored, so a locked zip or folder does not turn a
                        // completed copy into a failure.
                        if (File.Exists(savepath))
                        {
                            try
                            {
                                File.Delete(savepath);
                            }
                            catch
                            {
                                
                            }
                        }

                        if (Directory.Exists(temp))
                        {
                            try
                            {
                                Directory.Delete(temp,true);
                            }
                            catch
                            {
                            }

                        }


                    }

                   

                }


            }
            catch
            {
            }

                       

        }
        /// <summary>
        /// 下载最新版本
        /// </summary>
        public static void DownloadLasterVersion(Entity.ProgramMenu menu)
        {
            // Any exception, including the one rethrown when Update.xml cannot be written, ends in
            // the outer catch and is not reported to the caller.
            try
            {
                // One stamp names both the zip path and the extraction folder the updater is told
                // to use, so the two always match.
                string _sFileName = DateTime.Now.ToString("yyyyMMddHHmmss");
                StringBuilder sb = new StringBuilder();
                sb.Append("<?xml version=\"1.0\" encoding=\"gb2312\" ?>");
                sb.Append("<ApplicationSettings>");

                sb.Append("<UpdateFile>");
                sb.AppendFormat("<AppID>{0}</AppID>", GAppInfo.AppID);
                sb.AppendFormat("<MD5>{0}</MD5>", GAppInfo.MD5);
                // ZipName is UpdateDir combined with the stamp plus .zip, and DicTemp is the same
                // path without the extension.
                sb.AppendFormat("<ZipName>{0}.zip</ZipName>", Path.Combine(GAppInfo.UpdateDir, _sFileName));
                sb.AppendFormat("<WebUrl>{0}</WebUrl>", menu.DownUrl);
                sb.AppendFormat("<DicTemp>{0}</DicTemp>", Path.Combine(GAppInfo.UpdateDir, _sFileName));
                sb.AppendFormat("<AppProName>{0}</AppProName>", GAppInfo.AppExe);
                sb.AppendFormat("<AppProDic>{0}</AppProDic>", GAppInfo.AppDir);
                sb.Append("</UpdateFile>");
                sb.Append("</ApplicationSettings>");

                FileStream _fs = null;
                StreamWriter _sw = null;
                try
                {
                    if (!Directory.Exists(GAppInfo.UpdateDir))
                    {
                        Directory.CreateDirectory(GAppInfo.UpdateDir);
                    }

                    // FileMode.Create replaces any earlier Update.xml, so the updater sees only
                    // the latest request.
                    _fs = new FileStream(Path.Combine(GAppInfo.UpdateDir, "Update.xml"), FileMode.Create, FileAccess.Write);
                    // The writer uses gb2312 to match the encoding named in the XML declaration
                    // built above.
                    _sw = new StreamWriter(_fs, Encoding.GetEncoding("gb2312"));
                    _sw.WriteLine(sb.ToString());
                }
                catch (Exception ex)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("创建通讯文件失败，详细信息[{0}]！", ex.Message));
                     // The rethrow skips the updater launch: the finally block closes the file,
                     // then control reaches the outer catch.
                     throw ;
                }
                finally
                {
                    if (_sw != null)
                    {
                        // Closing the writer flushes its buffer into the stream and closes that
                        // stream too; the later stream close has nothing left to do.
                        _sw.Close();
                    }
                    if (_fs != null)
                    {
                        _fs.Close();
                    }
                }
                // A missing updater executable is shown to the user and logged; the launch below
                // is still attempted.
                if (!File.Exists(Path.Combine(GAppInfo.UpdateDir, "ALVOFEN.Update.exe")))
                {
                    string _sError = string.Format(ALVOFEN.Base.Properties.Resources.Str_GUpdateAppHelper_Expection, Path.Combine(GAppInfo.UpdateDir, "ALVOFEN.Update.exe"));
                    MessageBox.Show(_sError, GAppInfo.AppName);
                    ALVOFEN.Main.Common.LogMange.WriteException(_sError);
                    
                }
                ProcessUtil.StartProcess(GAppInfo.UpdateDir,  "ALVOFEN.Update.exe");
            }
            catch
            {
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public static SuccessReult<bool> InitVersion(string url, string softid, string versionid, string token)
        {
            // The updater is checked before the application, so a refreshed updater is in place
            // before the application check may launch it.
            try
            {
                //检查自己更新
                ALVOFEN.Base.Entity.ProgramMenu entity = GetVerion(url, "<UPDATER_SOFT_ID>", string.Empty, "<UPDATER_TOKEN>");
                // A null result means the service did not report the updater, and the application
                // check still runs.
                if (entity != null)
                {
                    bool _isHas = false;

                    string _sPath = Path.Combine(GAppInfo.UpdateDir, "AppConfig.xml");
                    // The updater's local version is read from AppConfig.xml; without that file
                    // the updater is always downloaded.
                    if (File.Exists(_sPath))
                    {
                        string _sver = XmlUtil.GetValue(_sPath, string.Format("/ApplicationSettings/{0}/{1}", "AppInfo", "Version"));
                       VersionUtil.CheckVserion(_sver, entity.VersionID);
                        // A positive result from VersionUtil.CheckVserion on the local and server
                        // versions is what triggers the download.
                        _isHas = VersionUtil.CheckVserion(_sver, entity.VersionID) > 0;
                    }
                    else
                    {
                        _isHas = true;
                    }

                    if (_isHas)
                    {
                        DownloadUpdateApp(entity);
                    }
                }
              

                ALVOFEN.Base.Entity.ProgramMenu menu = GetVerion(url, softid, versionid, token);
                if (menu != null)
                {
                    // When the caller passes no version or the service returns none, no update is
                    // started and the result is success.
                    if (versionid != null && menu.VersionID != null && VersionUtil.CheckVserion(versionid, menu.VersionID) > 0)
                    {
                        DownloadLasterVersion(menu);
                        // After the updater is launched the result is a failure with no Message,
                        // which sets it apart from the not-found failure below.
                        return new SuccessReult<bool> { IsSuccess = false };
                    }
                }
                else
                {
                    return new SuccessReult<bool> { IsSuccess = false, Message = string.Format("初始化失败，原因为[该程序信息[{0}]不存在]！", softid) };

                }

                return new SuccessReult<bool> { IsSuccess = true };
            }
            catch (Exception ex)
            {
                // Exceptions from GetVerion, already prefixed there, become a failure result here
                // instead of propagating.
                ALVOFEN.Main.Common.LogMange.WriteException("初始化,详细信息如下：\r\n" + ex.Message);
                return new SuccessReult<bool> { IsSuccess = false, Message = string.Format("初始化失败，原因为[{0}]！", ex.Message) };
            }

        }
    
        /// <summary>
        /// 获取当前版本
        /// </summary>
        /// <param name="url">基础地址</param>
        /// <param name="softid">软件ID</param>
        /// <param name="token">授权令牌</param>
        /// <returns></returns>
        public static ALVOFEN.Base.Entity.ProgramMenu GetVerion(string url, string softid, string versionid, string token)
        {
            ALVOFEN.Base.Entity.ProgramMenu menu = null;
            try
            {
                // The token, a timestamp from SignatureUtil and a random number are joined with
                // commas, lowercased and hashed by EncryptToMD5; the timestamp and rand are also
                // sent in the query.
                var rand = new Random().Next().ToString();
                string timestamp = SignatureUtil.ConvertDateTimeInt(DateTime.Now).ToString();
                string signature = EncryptToMD5.Encrypt(string.Format("{0},{1},{2}", token, timestamp, rand).ToLower());

                string _rep = UrlUtil.HttpDataToUrl(string.Format(string.Format("{0}System/GetVersionInfo?SoftID={1}&Signature={2}&Timestamp={3}&Rand={4}", url, softid, signature, timestamp, rand)));
                // Only an error element equal to "1" yields a menu; any other reply returns null,
                // which InitVersion reports as the program not existing.
                if (XmlUtil.GetValueByXml(_rep, "/root/error") == "1")
                {

                    menu = new ALVOFEN.Base.Entity.ProgramMenu();
                    menu.DownUrl = XmlUtil.GetValueByXml(_rep, "/root/url");
                    menu.VersionID = XmlUtil.GetValueByXml(_rep, "/root/VersionID");

                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new Exception whose message is a prefix plus the
                // inner message.
                throw new Exception(" 获取本版本信息错误," + ex.Message);

            }
            return menu;
        }




    }
}
