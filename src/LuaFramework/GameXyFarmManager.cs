/*
 * Runs the startup resource pipeline: it copies packaged resources into the writable data
 * directory or goes straight to an online check, then downloads changed files and finally starts
 * Lua, networking and login. OnExtractResource and OnUpdateResource are coroutines that start each
 * other, and OnUpdateResource also restarts itself after a download; PlayerPrefs version strings
 * record progress between launches. is_updatares carries the local version comparison into the
 * handling of the server answer. is_CheckForUpdates links the file-list request to its 40-second
 * timeout coroutine. Update pumps HttpDownLoadManager every frame, so downloads started during the
 * check can make progress.
 */
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using UDP;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UDP;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;

namespace LuaFramework
{
    public class GameXyFarmManager : Manager
    {
        /// <summary>
        /// Set by OnUpdateResource when the installed app version is newer than the recorded
        /// resource version. While it is true, a "no update" answer re-runs extraction instead of
        /// finishing initialization; it is cleared once that extraction starts.
        /// </summary>
        bool is_updatares = false;

        protected static bool initialize = false;

        /// <summary>
        /// True only while the file-list download is pending. CheckForUpdatesTimeOut shows its
        /// failure dialog only if this is still set after 40 seconds.
        /// </summary>
        bool is_CheckForUpdates = false;

        /// <summary>
        /// Filled by OnThreadCompleted with the parameter of each finished threaded download, and
        /// queried by IsDownOK.
        /// </summary>
        List<string> downloadFiles = new List<string>();

        /// <summary>
        /// Bytes per megabyte, used by GetCapacity.
        /// </summary>
        const long MBytes = 1024L * 1024L;

        void Awake()
        {
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void Init()
        {
            Util.GetPkgIdCorotinue();  // 固定下来第一次渠道ID
            Util.GetPackBehindFlag();
            Util.InitPackageState();
            // Starts exactly one of the two startup coroutines; the lines after it run at once,
            // before that coroutine finishes.
            CheckExtractResource();
            Screen.sleepTimeout = SleepTimeout.NeverSleep;   //安卓机则一直保持常亮   
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void CheckExtractResource()
        {
            // The default "0.0" means extraction has never completed; OnExtractResource writes the
            // app version here as its last step.
            string version_r_result = PlayerPrefs.GetString("renvonor_finshABEnd_Vec", "0.0");
            bool exists = Directory.Exists(Util.DataPath) &&
                Directory.Exists(Util.DataPath + "lua/") &&
                File.Exists(Util.DataPath + "files.txt");
            // The update path needs a completed extraction. In bundle mode it also needs the data
            // directory, its lua folder and files.txt, and any missing piece forces a fresh
            // extraction.
            if (version_r_result != "0.0" && (!ResourceManager.ActiveBundleMode | exists))
            {
                StartCoroutine(OnUpdateResource());
            }
            else
            {
                StartCoroutine(OnExtractResource());
            }
        }
        /// <summary>
        /// Copies every entry listed in the packaged files.txt from the app content path into the
        /// data path, updating the loading bar as it goes. It then records the version and either
        /// restarts the app or continues into OnUpdateResource.
        /// </summary>
        IEnumerator OnExtractResource()
        {
            bool needReset = false;
            // The presence of a.bytes in persistent data makes this run end with an application
            // reset instead of the update check.
            if (File.Exists(Path.Combine(Application.persistentDataPath, "a.bytes")))
            {
                needReset = true;
            }

            string dataPath = Util.DataPath;  //数据目录
            string resPath = Util.AppContentPath();  //游戏包资源目录

            //清除所有AB包
            Util.ClearupAllBundles();
            Util.GetPkgIdCorotinue();  // 固定下来第一次渠道ID
            Util.GetPackBehindFlag();
            yield return new WaitForSeconds(1f);


            // CreateDirectory does nothing when the directory already exists.
            Directory.CreateDirectory(dataPath);
            string infile = resPath + "files.txt";
            string outfile = dataPath + "files.txt";
            // The old list is removed first, so a failed Android read below leaves no stale
            // files.txt behind.
            if (File.Exists(outfile))
            {
                File.Delete(outfile);
            }
            string message = string.Empty;

            if (ResourceManager.ActiveBundleMode)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    WWW www = new WWW(infile);
                    yield return www;
                    string error = www.error;
                    if (www.isDone && error == null)
                    {
                        File.WriteAllBytes(outfile, www.bytes);
                    }
                    yield return 0;
                }
                else
                {
                    File.Copy(infile, outfile, true);
                }

                yield return new WaitForEndOfFrame();

                //释放所有文件到数据目录
                string[] files = File.ReadAllLines(outfile);

                GameStartUp.Instance.StartLoading("加载资源...");
                for (int i = 0; i < files.Length; i++)
                {
                    // Each list line has the form path|..., and only the first field, the relative
                    // path, is used here.
                    string[] fs = files[i].Split('|');
                    infile = resPath + fs[0];
                    outfile = dataPath + fs[0];

                    message = "正在解包文件:>" + fs[0];
                    facade.SendMessageCommand("UpdateMessage", message);


                    string dir = Path.GetDirectoryName(outfile);

                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        WWW www = new WWW(infile);
                        yield return www;
                        if (www.isDone && www.error == null)
                        {
                            File.WriteAllBytes(outfile, www.bytes);
                        }
                        yield return 0;
                    }
                    else
                    {
                        if (File.Exists(outfile))
                        {
                            File.Delete(outfile);
                        }
                        File.Copy(infile, outfile, true);
                    }
                    // Progress fraction, for example 0.3 after the 3rd of 10 files.
                    GameStartUp.Instance.TargetValue = (i + 1f) / files.Length;
                }
                // Records the app version as the resource version, so the next OnUpdateResource
                // comparison finds them equal.
                PlayerPrefs.SetString("renvonor_Farm_Vec", Application.version);
                message = "解包完成!!!";
                facade.SendMessageCommand("UpdateMessage", message);
                yield return new WaitForSeconds(0.1f);
                // Waits for the loading UI to close before moving on.
                while (GameStartUp.Instance.SliderObj.activeSelf)
                {
                    yield return null;
                }
                yield return new WaitForEndOfFrame();
            }
            message = string.Empty;
            // Marks extraction as finished so CheckExtractResource chooses the update path next
            // launch. This runs even when non-bundle mode skipped the copying.
            PlayerPrefs.SetString("renvonor_finshABEnd_Vec", Application.version);
            if (needReset)
            {
                SDKManager.m_instance.ResetApplication();
            }
            else
            {
                StartCoroutine(OnUpdateResource());
            }
        }
        /// <summary>
        /// Formats a byte count as megabytes with two decimals, for example 1572864 bytes gives
        /// "1.50M".
        /// </summary>
        string GetCapacity(long byteLen)
        {
            double value = (byteLen / (MBytes * 1.0));
            return string.Format("{0}M", value.ToString("f2"));
        }
        void Update()
        {
            // Downloads queued by HttpDownLoadManager.Start in OnUpdateResource advance only
            // through this per-frame call.
            HttpDownLoadManager.Update();
        }

        /// <summary>
        /// Watchdog started alongside the file-list download. If the download has neither succeeded
        /// nor failed within 40 seconds, it clears the flag and offers only restart or quit.
        /// Channels 1000 to 1999 reset through the SDK and all others quit, and both buttons behave
        /// the same.
        /// </summary>
        IEnumerator CheckForUpdatesTimeOut()
        {
            yield return new WaitForSeconds(40);
            if (is_CheckForUpdates)
            {
                is_CheckForUpdates = false;

                Util.CallTipPanel("PlayerModel", "ShowMultiPanel1", "提示", "下载更新文件失败,请检查您的网络,点击确定重试.给您带来的不便,敬请谅解.", false, delegate   //确定按纽
                {

                    if (Util.GetChannel() >= 1000 && Util.GetChannel() < 2000)
                    {
                        SDKManager.m_instance.ResetApplication();
                    }
                    else
                    {
                        Application.Quit();
                    }

                }, delegate  //取消按钮      
                {
                    if (Util.GetChannel() >= 1000 && Util.GetChannel() < 2000)
                    {
                        SDKManager.m_instance.ResetApplication();
                    }
                    else
                    {
                        Application.Quit();
                    }

                });
            }
        }

        IEnumerator OnUpdateResource()
        {
            // A debug.txt file in persistent data switches the log state to 0.
            if (File.Exists(Path.Combine(Application.persistentDataPath, "debug.txt")))
            {
                Util.SetLogState(0);
            }
            SDKManager.m_instance.GetFormId();
            yield return null;
            // Non-mobile platforms skip the version check and initialize immediately.
            if (!Application.isMobilePlatform)
            {
                OnResourceInited();
                yield break;
            }

            // Defaults to the current app version, so a first run with nothing recorded compares
            // equal and sets no update flag.
            string version_r = PlayerPrefs.GetString("renvonor_Farm_Vec", Application.version);
            if (version_r == null || version_r == string.Empty)
                version_r = "0.0";

            //判断主包版本号
            bool resetAbundle = false;
            string version_c = Application.version;
            is_updatares = false;
            // Versions are read as major.minor. A higher installed major triggers re-extraction;
            // otherwise a higher installed minor does. For example, recorded 1.5 with installed
            // 2.0 goes through the first branch, and recorded 1.5 with installed 1.7 goes through
            // the second.
            if (!string.Equals(version_c, version_r))
            {
                string[] str_vec_r = version_r.Split('.');
                string[] str_vec_c = version_c.Split('.');

                int r_chengxu = 0;
                int c_chengxu = 0;
                int r_ziyuan = 0;
                int c_ziyuan = 0;
                // TryParse leaves 0 when a part is not a number.
                int.TryParse(str_vec_r[0], out r_chengxu);
                int.TryParse(str_vec_c[0], out c_chengxu);

                if (str_vec_r.Length > 1 && str_vec_c.Length > 1)
                {
                    int.TryParse(str_vec_r[1], out r_ziyuan);
                    int.TryParse(str_vec_c[1], out c_ziyuan);
                }

                if (c_chengxu > r_chengxu)
                {
                    version_r = version_c;
                    is_updatares = true;
                    PlayerPrefs.SetString("renvonor_Farm_Vec", version_c);
                }
                else if (c_ziyuan > r_ziyuan)
                {
                    version_r = version_c;
                    is_updatares = true;
                    PlayerPrefs.SetString("renvonor_Farm_Vec", version_c);
                }
            }

            // Only the text after the last dot is sent to the server as the version, for example
            // "7" from "1.7".
            version_r = version_r.Substring(version_r.LastIndexOf('.') + 1);

            //查询服务器上的版本信息
            WWWForm form = new WWWForm();
            form.AddField("version", int.Parse(version_r));
            int channel = Util.GetChannel();
            form.AddField("channel", channel);
            form.AddField("adv", 2);
            form.AddField("formid", AppConst.FormId);
            // The uid is -1 when none has been stored.
            int uid = PlayerPrefs.GetInt("sy_farm_p01_uid", -1);
            form.AddField("uid", uid);

            // 增加大厅前缀号
            if (!File.Exists(Util.PkgPath))
            {
                yield return new WaitForSeconds(1f);     //为了解决安卓小于5.0版本，第一次安装完先进游戏的延时问题。
            }
            string pkgFrom = Util.GetPkgFormFile();
            // The package field is sent only when it is known.
            if (!pkgFrom.Equals("unknow"))
                form.AddField("pkg", pkgFrom);

            // Counts consecutive failed version requests. The first attempt times out after 3
            // seconds and each retry after 6.
            int requestnumber = 0;
            while (true)
            {

                // Channels 1501 and 1502 never contact the server and behave as if it had answered
                // "no update".
                if (channel == 1501 || channel == 1502)
                {
                    if (is_updatares)
                    {
                        StartCoroutine(OnExtractResource());
                        is_updatares = false;
                    }
                    else
                    {
                        OnResourceInited();
                    }
                    yield break;
                }

                UnityWebRequest checkVec = UnityWebRequest.Post("https://login.farm.example/update", form);
                if (requestnumber == 0)
                {
                    checkVec.timeout = 3;
                }
                else
                {
                    checkVec.timeout = 6;
                }
                yield return checkVec.SendWebRequest();
                if (!checkVec.isNetworkError && !checkVec.isHttpError)
                {
                    // The response must contain ip, result, versionType, url and version, and a
                    // missing key throws here. MiniJson decodes integers as long, which is why
                    // those values are cast from long.
                    Dictionary<string, object> dic = (Dictionary<string, object>)UnityEngine.UDP.Common.MiniJson.JsonDecode(checkVec.downloadHandler.text);
                    checkVec.Dispose();
                    AppConst.IP = dic["ip"].ToString();
                    long result = (long)dic["result"];
                    long versionType = (long)dic["versionType"];
                    PlayerPrefs.SetString("farmsyvertypearr", versionType.ToString());
                    string url = (string)dic["url"];
                    int versionresult = (int)((long)dic["version"]);

                    if (dic.ContainsKey("banhao"))
                    {
                        GameStartUp.RefreshBanHao((string)dic["banhao"]);
                    }

                    #region 广告列表
                    // The ad-list lookup is wrapped so that a bad value only logs an error and
                    // does not stop the update.
                    try
                    {

                        string adKey;
                        if (RuntimePlatform.IPhonePlayer == Application.platform)
                        {
                            adKey = "iosads";
                        }
                        else
                        {
                            adKey = "adroidads";
                        }
                        if (dic.ContainsKey(adKey))
                        {
                            AppConst.AdList = (string)dic[adKey];
                        }
                    }
                    catch (Exception e) { Debug.LogError("get ad error " + e); }
                    #endregion

                    // Besides the three listed codes, any other result falls through to the
                    // download path like 2, but without the later bundle reset.
                    if (result == 1)   //没有更新 就不更新
                    {
                        if (is_updatares)
                        {
                            StartCoroutine(OnExtractResource());
                            is_updatares = false;
                        }
                        else
                        {
                            OnResourceInited();
                        }
                        yield break;
                    }
                    else if (result == 2)   //小更新
                    {
                        resetAbundle = true;
                    }
                    else if (result == 3)   //强制更新
                    {
                        resetAbundle = true;
                        //强制到商店更新
                        GameStartUp.Instance.ExigenStop(2, url, versionresult.ToString());
                        yield break;
                    }
                    GameStartUp.Instance.StartLoading("检查更新...");
                    is_CheckForUpdates = true;
                    string dataPath = Util.DataPath;  //数据目录
                    string message = string.Empty;

                    // The list URL is built from the server URL, the version and the file name,
                    // for example url/9/files.txt.
                    string listUrl = url + "/" + versionresult + "/" + "files.txt";
                    StartCoroutine(CheckForUpdatesTimeOut());
                    // Repeats until the list downloads. On failure the user can retry with OK or
                    // quit with Cancel.
                    while (true)
                    {
                        UnityWebRequest www = UnityWebRequest.Get(listUrl);
                        yield return www.SendWebRequest();

                        // An empty body counts as a failure.
                        if (!www.isNetworkError && !www.isHttpError && www.downloadHandler.data.Length >= 1)
                        {
                            is_CheckForUpdates = false;
                            if (!Directory.Exists(dataPath))
                            {
                                Directory.CreateDirectory(dataPath);
                            }
                            // The server list replaces the local files.txt before any comparison
                            // is made.
                            File.WriteAllBytes(dataPath + "files.txt", www.downloadHandler.data);
                            bool needReset = false;
                            // Lines are split on '\n' only; a trailing '\r' is removed by the Trim
                            // calls on the path and the hash.
                            string[] files = www.downloadHandler.text.Split('\n');
                            www.Dispose();
                            List<DownLoadFileInfo> downFiles = new List<DownLoadFileInfo>();
                            for (int i = 0; i < files.Length; i++)
                            {
                                if (string.IsNullOrEmpty(files[i]))
                                {
                                    GameStartUp.Instance.TargetValue = (i + 1f) / files.Length;
                                    continue;
                                }

                                string[] keyValue = files[i].Split('|');
                                string f = keyValue[0];
                                string localfile = (dataPath + f).Trim();
                                // a.bytes is stored one level above the data directory. Any other
                                // entry whose resolved path leaves the data directory is skipped.
                                if (f == "a.bytes")
                                {
                                    localfile = (dataPath + "../" + f).Trim();
                                }
                                else if (!IsInsideFolder(dataPath, localfile))
                                {
                                    GameStartUp.Instance.TargetValue = (i + 1f) / files.Length;
                                    continue;
                                }
                                string path = Path.GetDirectoryName(localfile);
                                if (!Directory.Exists(path))
                                {
                                    Directory.CreateDirectory(path);
                                }

                                string fileUrl = url + "/" + versionresult + "/" + f;
                                // A file is queued when it is missing locally or when its MD5
                                // differs from the second field of the list line.
                                bool canUpdate = !File.Exists(localfile);
                                if (!canUpdate)
                                {
                                    string remoteMd5 = keyValue[1].Trim();
                                    long fileSize = 0;
                                    string localMd5 = Util.md5file(localfile, out fileSize);
                                    canUpdate = !remoteMd5.Equals(localMd5);
                                }
                                if (canUpdate)
                                {
                                    downFiles.Add(new DownLoadFileInfo(fileUrl, f));
                                    if (f == "a.bytes")
                                    {
                                        // A changed a.bytes forces an application reset once the
                                        // download finishes.
                                        needReset = true;
                                    }
                                }
                                GameStartUp.Instance.TargetValue = (i + 1f) / files.Length;
                            }

                            yield return new WaitForEndOfFrame();
                            while (GameStartUp.Instance.SliderObj.activeSelf)
                            {
                                yield return null;
                            }
                            // With no changed files no download starts, and the loop below ends as
                            // soon as the loading UI is hidden.
                            if (downFiles.Count != 0)
                            {
                                GameStartUp.Instance.StartLoading("下载资源...");
                                HttpDownLoadManager.Start(downFiles);
                            }
                            while (GameStartUp.Instance.SliderObj.activeSelf)
                            {
                                GameStartUp.Instance.Hint.text = string.Format("请不要中途关闭，以免出现登录异常\n下载资源{0}/{1}", HttpDownLoadManager.CompletedTasks, HttpDownLoadManager.TotalTasks);
                                // Shows download progress, for example 3 of 12 tasks gives 0.25.
                                GameStartUp.Instance.TargetValue = (float)HttpDownLoadManager.CompletedTasks / (float)HttpDownLoadManager.TotalTasks;
                                yield return null;
                            }
                            Debug.LogError(string.Format("-------HttpDownLoadManager.CompletedTasks = {0}, HttpDownLoadManager.TotalTasks = {1}", HttpDownLoadManager.CompletedTasks, HttpDownLoadManager.TotalTasks));
                            // If the UI closes before all tasks are done, the coroutine stops
                            // without recording the new version, so the next launch checks again.
                            if (HttpDownLoadManager.CompletedTasks == HttpDownLoadManager.TotalTasks)
                                HttpDownLoadManager.Complete();
                            else
                                yield break;

                            // Records the app major plus the server version, for example "1." plus
                            // 9 gives "1.9". The next check then sends 9.
                            PlayerPrefs.SetString("renvonor_Farm_Vec", Application.version.Substring(0, Application.version.IndexOf('.') + 1) + versionresult);
                            PlayerPrefs.Save();

                            yield return new WaitForSeconds(0.5f);

                            message = "更新完成!!";
                            facade.SendMessageCommand("UpdateMessage", message);
                            yield return new WaitForEndOfFrame();
                            // A changed a.bytes restarts the app. Otherwise a result-2 update
                            // unloads unused assets and resets the asset bundles before checking
                            // again.
                            if (needReset)
                            {
                                SDKManager.m_instance.ResetApplication();
                            }
                            else if (resetAbundle)
                            {
                                ResourceManager temp_resmgr = AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");

                                if (temp_resmgr != null)
                                {
                                    Resources.UnloadUnusedAssets();
                                    yield return new WaitForSeconds(1f);
                                    temp_resmgr.ResetAssetbundle();
                                    yield return new WaitForSeconds(0.1f);
                                }
                                resetAbundle = false;
                            }
                            // The check runs again with the newly recorded version, and the
                            // follow-up answer decides whether initialization proceeds.
                            StartCoroutine(OnUpdateResource());
                            break;
                        }
                        else
                        {
                            is_CheckForUpdates = false;
                            www.Dispose();
                            // The coroutine polls once per second until the OK callback clears
                            // this flag; Cancel quits the application.
                            bool needWaiting = true;
                            Util.CallTipPanel("PlayerModel", "ShowMultiPanel1", "提示", "获取更新列表失败,请检查您的网络,点击确定重试.给您带来的不便,敬请谅解.", false, delegate    //确定按纽
                            {
                                needWaiting = false;
                            },
                            delegate    //取消按钮          
                            {
                                Application.Quit();
                            });
                            while (needWaiting)
                            {
                                yield return new WaitForSeconds(1f);
                            }
                        }
                    }
                    is_CheckForUpdates = false;

                    yield break;
                }
                else
                {
                    checkVec.Dispose();
                    // Retries wait 1, 2 and 3 seconds. The fourth failure shows a dialog whose OK
                    // button resets the counter.
                    requestnumber++;
                    if (requestnumber > 3)
                    {
                        bool needWaiting = true;
                        Util.CallTipPanel("PlayerModel", "ShowMultiPanel1", "提示", "连接到服务器出错,请检查您的网络,点击确定重试.给您带来的不便,敬请谅解.", false,
                        delegate   //确定按纽
                        {
                            requestnumber = 0;
                            needWaiting = false;
                        },
                        delegate    //取消按钮
                        {
                            Application.Quit();
                        });
                        while (needWaiting)
                        {
                            yield return new WaitForSeconds(1f);
                        }
                    }
                    else
                    {
                        yield return new WaitForSeconds(requestnumber);
                    }
                }
            }
        }

        /// <summary>
        /// Checks that path resolves inside baseDir, using the current directory when baseDir is
        /// empty. The appended separator stops sibling prefixes from matching, so root /data/res/
        /// rejects /data/res2/x. The ordinal comparison is case-sensitive.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? Directory.GetCurrentDirectory() : baseDir);
            root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.Ordinal);
        }

        void OnUpdateFailed(string file)
        {
            string message = "更新失败!>" + file;
            facade.SendMessageCommand("UpdateMessage", message);
        }

        bool IsDownOK(string file)
        {
            // Reports whether OnThreadCompleted has recorded this file as downloaded.
            return downloadFiles.Contains(file);
        }

        /// <summary>
        /// Queues an UpdateDownload thread event carrying the url and file; the result comes back
        /// through OnThreadCompleted.
        /// </summary>
        void BeginDownload(string url, string file)
        {     //线程下载
            object[] param = new object[] { url, file };
            ThreadEvent ev = new ThreadEvent();
            ev.Key = "UpdateDownload";
            ev.evParams.AddRange(param);
            ThreadManager.AddEvent(ev, OnThreadCompleted);   //线程下载
        }

        /// <summary>
        /// 线程完成
        /// </summary>
        /// <param name="data"></param>
        void OnThreadCompleted(NotiData data)
        {
            // UpdateExtract completions are ignored; only UpdateDownload completions are recorded.
            switch (data.evName)
            {
                case "UpdateExtract":     //解压一个完成
                    break;
                case "UpdateDownload":    //下载一个完成
                    {

                        downloadFiles.Add(data.evParam.ToString());
                    }
                    break;
            }
        }

        /// <summary>
        /// 资源初始化结束
        /// </summary>
        public void OnResourceInited()
        {
            GameStartUp.Instance.warnMsg = "数据初始化中";
            GameStartUp.Instance.is_warnMsg = true;
            // Any APK left at this fixed download path is deleted on every initialization.
            string filePath = "/storage/emulated/0/Download/Hotfix.apk";
            if (new FileInfo(filePath).Exists)
            {
                File.Delete(filePath);
            }
            OnInitialize();
            ResManager.LoadShaders();
        }

        /// <summary>
        /// 初始化完成
        /// </summary>
        void OnInitialize()
        {
            SDKManager.m_instance.GetIMEI();
            SDKManager.m_instance.GetSplashInfo();
            SDKManager.m_instance.TouTiaoInit("YOUR_TOUTIAO_APP_NAME", "toutiao", 0);
            LuaManager.InitStart();
            LuaManager.DoFile("Logic/Game");
            LuaManager.DoFile("Logic/Network");
            NetManager.OnInit();
            initialize = true;
            SDKManager.m_instance.GetDeviceID();
            AppConst.IsNotch = SDKManager.m_instance.CheckIsNotch();
            SDKManager.m_instance.UseDaylightSavingTime();
            GameStartUp.Instance.StartLogin();
        }

        /// <summary>
        /// 线程池时获取对象
        /// </summary>
        /// <param name="obj"></param>
        void OnPoolGetElement(TestObjectClass obj)
        {
        }
        /// <summary>
        /// 线程池时压入对象
        /// </summary>
        /// <param name="obj"></param>
        void OnPoolPushElement(TestObjectClass obj)
        {
        }

        void OnDestroy()
        {
            // Each manager is checked for null before it is shut down.
            if (NetManager != null)
            {
                NetManager.Unload();
            }
            if (LuaManager != null)
            {
                LuaManager.Close();
            }
        }

        void OnApplicationPause(bool isPause)
        {
            if (isPause)
            {
                // The event is sent to the server only when the app pauses, not when it resumes.
                Util.SendEventToServer();
            }
        }

        void OnApplicationQuit()
        {
            Util.SendEventToServer();
        }
    }
}
