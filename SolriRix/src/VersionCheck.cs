/*
 * Runs the startup version check and resource update. Start asks the server for version data and
 * waits for the reply. It then either enters the game or compares server MD5 values with the local
 * description file, downloads changed files up to ten at a time, unzips the downloaded archives,
 * rewrites the description file, deletes the archives and enters the game. The download, unzip and
 * delete stages are chained through the loading window's OnFinish handler, which each stage
 * replaces before it moves progress. New versions reach PlayerPrefs only in the handler EnterGame
 * sets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using S1;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

public class VersionCheck : MonoBehaviour
{
    static VersionCheck _instance;
    LoadingWindow m_loading;
    /// <summary>
    /// 本地客户端版本号
    /// </summary>
    int clientVersion = 1;
    /// <summary>
    /// 本地资源版本号
    /// </summary>
    int resourceVersion;
    /// <summary>
    /// 远程版本信息
    /// </summary>
    S1.SCVersionData versionData;
    /// <summary>
    /// 记录本地资源描述
    /// </summary>
    Dictionary<string, string> dic_resouceDesc = new Dictionary<string, string>();
    /// <summary>
    /// 记录即将下载的资源
    /// </summary>
    Dictionary<string, string> dic_readyToDownFile = new Dictionary<string, string>();
    /// <summary>
    /// 记录正在下载中的资源
    /// </summary>
    Dictionary<string, string> dic_loadingFile = new Dictionary<string, string>();
    /// <summary>
    /// 记录已经下载成功的资源
    /// </summary>
    Dictionary<string, string> dic_loadedFile = new Dictionary<string, string>();
    /// <summary>
    /// 记录上次加载失败的资源
    /// </summary>
    Dictionary<string, string> dic_lastLoadedFile = new Dictionary<string, string>();
    /// <summary>
    /// Number of files queued by GetWannaDownFile and the number written so far; their ratio is the
    /// download progress.
    /// </summary>
    int n_wannaDownCount;
    int n_downedCount;
    FileStream loadedFS;
    StreamWriter loadedSW;

    public static VersionCheck Instance
    {
        get { return _instance; }
    }

    string resourceDescPath
    {
        // Each line in this file has the form name:md5.
        get { return Application.persistentDataPath + "/resourceDesc.txt"; }
    }

    void Awake()
    {
        _instance = this;
        GameClient.Instance.ServerPath = ConfigClass.s_NetPath;

        // First-run defaults are client 1 and resource 0, so any server resource version above 0
        // counts as newer.
        clientVersion = PlayerPrefs.GetInt("ClientVersion", 1);
        resourceVersion = PlayerPrefs.GetInt("ResourceVersion", 0);
    }
    IEnumerator Start()
    {

        // The loading window is looked up only after the first frame has ended.
        yield return new WaitForEndOfFrame();
        m_loading = GameCenter.WindowManager.GetWindow("LoadingWindow") as LoadingWindow;
        m_loading.SetDesc(GameCenter.LocalizeManager.Get("versionCheck"));

        // The listener is registered before the request is sent, and the loop below polls once per
        // frame until GetVersionData stores the reply.
        NotifySystem.Listen(eNotifyMessage.S2C_VersionData_Back, GetVersionData);

        MessagesSend.CheckResource(clientVersion, resourceVersion, "android");

        while (versionData == null)
        {
            yield return 1;
        }

        // A non-empty client URL takes precedence over any resource update, and the resource
        // branch runs only when n_isRelease is not 3.
        if (CheckNeedUpdateClient())
        {
        }
        else if (CheckNeedUpdateResource() && GlobalClass.n_isRelease != 3 )
        {
            GetResourceDescFile();

            GetWannaDownFile();

            if (dic_readyToDownFile.Count != 0)
            {
                CheckDirExists(Application.persistentDataPath + "/ZipBundle/");

                // Set before downloading, so the window's finish handler resets progress and
                // starts unzipping.
                m_loading.OnFinish = () =>
                {
                    m_loading.ResetProgress();
                    StartCoroutine(GetABAndDecompress());
                };

                // One DownRes is started per frame for the first queued name. DownRes removes that
                // name before its first yield, so the next frame takes another name. When ten are
                // already loading, DownRes returns without removing it, so the same name is tried
                // again next frame.
                while (dic_readyToDownFile.Count > 0)
                {
                    foreach (KeyValuePair<string, string> kvp in dic_readyToDownFile)
                    {
                        StartCoroutine(DownRes(kvp.Key, kvp.Value));
                        break;
                    }
                    yield return 1;
                }
            }
            else
            {
                EnterGame();
            }
        }
        else
        {
            //进入游戏
            EnterGame();
        }
    }

    private static void CheckDirExists(string path)
    {
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
    }

    IEnumerator GetABAndDecompress()
    {
        WWW www = null;

        string url = Application.persistentDataPath + "/ZipBundle/";
        List<string> list = FileUtil.GetAllFileName(url, "*.zip");

        int j = 0;

        while (j < list.Count)
        {
            string abPath = list[j];
            yield return new WaitForEndOfFrame();

            if (!File.Exists(abPath))
            {
                Debug.LogError("Not exist AllResource" + abPath);
                yield return 1;
            }

            string file = Application.persistentDataPath + "/";
            FastZip fastZip = new FastZip();

            try
            {
                // The third argument is a file filter, so only entries matching .assetbundle are
                // extracted; an archive that throws is logged and the loop moves on.
                fastZip.ExtractZip(abPath, file, ".assetbundle");
            }
            catch
            {
                Debugger.LogError("解压出错：" + abPath);
            }

            // Progress is j/(count-1): with three archives it goes 0, 0.5, 1.
            m_loading.UpdateProgress((float)j / (float)(list.Count - 1));

            j++;
        }

        // The description file is updated only after all archives are handled, and tables start
        // loading before the archives are deleted.
        WriteResourceDesc();

        TableManager.Singleton.StartLoad();
        StartCoroutine(DecompressFinish());
    }

    private void GetWannaDownFile()
    {
        Dictionary<string, string> dic_newServData = new Dictionary<string, string>();
        // Server names must be unique, since Dictionary.Add throws on a repeated key.
        for (int i = 0; i < versionData.resources.Count; i++)
        {
            dic_newServData.Add(versionData.resources[i].name, versionData.resources[i].md5);
        }

        // A name is queued when it is missing locally or its MD5 differs. Example: local a:111,
        // b:222 against server a:111, b:333, c:444 queues b and c, so n_wannaDownCount is 2.
        foreach (KeyValuePair<string, string> kvp in dic_newServData)
        {
            if (dic_resouceDesc.ContainsKey(kvp.Key))
            {
                if (dic_resouceDesc[kvp.Key] != kvp.Value)
                {
                    dic_readyToDownFile.Add(kvp.Key, kvp.Value);
                }
            }
            else
            {
                dic_readyToDownFile.Add(kvp.Key, kvp.Value);
            }
        }
        n_wannaDownCount = dic_readyToDownFile.Count;
    }

    void GetLoadedDescFile()
    {
        string path = Application.persistentDataPath + "/downloadedTemp.txt";
        if (File.Exists(path))
        {
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                // Only the second ':'-separated part is kept as the MD5, and the first line seen
                // for a name wins.
                if (line.Contains(":") && !dic_lastLoadedFile.ContainsKey(line.Split(':')[0]))
                {
                    dic_lastLoadedFile.Add(line.Split(':')[0], line.Split(':')[1]);
                }
            }
            fs.Close();
            sr.Close();
        }
    }
    void SetLoadedDescFile(System.Object path)
    {
        // The path arrives as object and is cast to string, so any other type throws; each loaded
        // entry is appended as a name:md5 line.
        string pt = (string)(path) + "/downloadedTemp.txt";
        if (File.Exists(pt))
        {
            loadedFS = new FileStream(pt, FileMode.Append, FileAccess.Write);
        }
        else
        {
            loadedFS = new FileStream(pt, FileMode.Create, FileAccess.Write);
        }
        loadedSW = new StreamWriter(loadedFS);
        foreach (KeyValuePair<string, string> kvp in dic_loadedFile)
        {
            loadedSW.WriteLine(kvp.Key + ":" + kvp.Value);
        }
        loadedFS.Close();
        loadedSW.Close();
    }
    /// <summary>
    /// 下载资源
    /// </summary>
    /// <param name="resName"></param>
    /// <param name="md5"></param>
    /// <returns></returns>
    IEnumerator DownRes(string resName, string md5)
    {
        // Caps concurrent downloads at ten; beyond that the call does nothing and the name stays
        // queued.
        if (dic_readyToDownFile.Count > 0 && dic_loadingFile.Count < 10)
        {
            dic_readyToDownFile.Remove(resName);
            dic_loadingFile.Add(resName, md5);

            string fullPath = versionData.url + resName;

            WWW www = new WWW(fullPath);

            Debugger.Log(fullPath);

            yield return www;

            if (www.error == null)
            {
                byte[] data = www.bytes;
                string baseDir;
                // .txt files go straight into persistentDataPath, and everything else goes into
                // ZipBundle for later unzipping.
                if (resName.EndsWith(".txt"))
                {
                    baseDir = Application.persistentDataPath + "/";
                }
                else
                {
                    baseDir = Application.persistentDataPath + "/ZipBundle/";
                }
                string filePath = baseDir + resName;
                Debugger.Log(filePath);

                // The file is written only if its path stays inside the base folder and its MD5
                // matches. Otherwise it is logged, dropped from the loading set below and not
                // counted.
                if (!IsInsideFolder(baseDir, filePath))
                {
                    Debugger.LogError("Invalid resource name: " + resName);
                }
                else if (!Md5Matches(data, md5))
                {
                    Debugger.LogError("Checksum mismatch: " + resName);
                }
                else
                {
                    CreateFile(filePath, data, data.Length);

                    //统计下载完成度
                    n_downedCount++;
                    dic_loadingFile.Remove(resName);
                    dic_loadedFile.Add(resName, md5);

                    m_loading.SetDesc(GameCenter.LocalizeManager.GetFormat("downloadRes", n_downedCount, n_wannaDownCount));
                    m_loading.UpdateProgress((float)n_downedCount / (float)n_wannaDownCount);
                }
            }
            else
            {
                Debugger.LogError(www.error);
            }
            // Remove on a missing key just returns false, so this line serves both the success and
            // the failure paths.
            dic_loadingFile.Remove(resName);
            www.Dispose();
        }
    }

    private static bool Md5Matches(byte[] data, string md5)
    {
        using (System.Security.Cryptography.MD5 hasher = System.Security.Cryptography.MD5.Create())
        {
            // BitConverter joins uppercase hex pairs with dashes; removing them gives the
            // 32-character form, compared with the server value ignoring case.
            string hash = System.BitConverter.ToString(hasher.ComputeHash(data)).Replace("-", "");
            return string.Equals(hash, md5, System.StringComparison.OrdinalIgnoreCase);
        }
    }

    private static bool IsInsideFolder(string baseFolder, string path)
    {
        // GetFullPath resolves segments such as "..", so a name like ../x lands outside the base
        // and fails. The added trailing separator stops a sibling such as ZipBundleX from passing
        // as inside ZipBundle.
        string basePath = Path.GetFullPath(baseFolder);
        if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            basePath += Path.DirectorySeparatorChar;
        }
        return Path.GetFullPath(path).StartsWith(basePath, System.StringComparison.Ordinal);
    }

    private void EnterGame()
    {
        m_loading.SetDesc(GameCenter.LocalizeManager.Get("Loading"));
        m_loading.ResetProgress();

        // The handler is assigned before progress is set to 1. New versions are saved and copied
        // to GameClient only inside it, before tables load and the state switches to gamelogin.
        m_loading.OnFinish = () =>
        {
            PlayerPrefs.SetInt("ClientVersion", versionData.clientVersion);
            PlayerPrefs.SetInt("ResourceVersion", versionData.resourceVersion);

            GameClient.Instance.clientVersion = versionData.clientVersion;
            GameClient.Instance.projectVersion = versionData.projectVersion;
            GameClient.Instance.resourceVersion = versionData.resourceVersion;
            GameClient.Instance.serverVersion = versionData.serverVersion;

            TableManager.Singleton.StartLoad();

            GameCenter.StateController.SwitchState("gamelogin");
        };
        m_loading.UpdateProgress(1);
    }

    void GetVersionData(System.Object obj)
    {
        versionData = obj as S1.SCVersionData;
    }

    private bool CheckNeedUpdateClient()
    {
        return !string.IsNullOrEmpty(versionData.clientUrl);
    }

    //检测是否需要升级资源

    private bool CheckNeedUpdateResource()
    {
        // Example: local resource version 5 against server 6 with a non-empty file list needs an
        // update, while server 6 with an empty list does not.
        if (versionData.resourceVersion > resourceVersion && versionData.resources.Count > 0)
        {
            return true;
        }
        return false;
    }

    #region 资源描述文件

    void GetResourceDescFile()
    {
        if (File.Exists(resourceDescPath))
        {
            GetResouceDesc();
        }
        else
        {
            CreateResouceDesc();
        }
    }
    void WriteResourceDesc()
    {
        // Downloaded entries overwrite or add to the local MD5 map before the whole map is written
        // back as name:md5 lines.
        foreach (KeyValuePair<string, string> kvp in dic_loadedFile)
        {
            if (dic_resouceDesc.ContainsKey(kvp.Key))
            {
                dic_resouceDesc[kvp.Key] = kvp.Value;
            }
            else
            {
                dic_resouceDesc.Add(kvp.Key, kvp.Value);
            }
        }
        FileStream fs = new FileStream(resourceDescPath, FileMode.Open, FileAccess.Write);
        StreamWriter sw = new StreamWriter(fs);
        foreach (KeyValuePair<string, string> kvp in dic_resouceDesc)
        {
            sw.WriteLine(kvp.Key + ":" + kvp.Value);
        }
        sw.Close();
        fs.Close();
    }
    void CreateResouceDesc()
    {
        // An empty description file means the local map stays empty, so every server resource is
        // queued for download.
        FileStream fs = new FileStream(resourceDescPath, FileMode.Create, FileAccess.Write);
        fs.Close();
    }
    void GetResouceDesc()
    {
        FileStream fs = new FileStream(resourceDescPath, FileMode.Open, FileAccess.Read);
        StreamReader sr = new StreamReader(fs);
        string line;
        while ((line = sr.ReadLine()) != null)
        {
            if (!string.IsNullOrEmpty(line) && line.Contains(":"))
            {
                // A repeated name throws, since Dictionary.Add rejects duplicate keys, and only
                // the text between the first and second ':' is kept as the MD5.
                string name = line.Split(':')[0];
                string md5 = line.Split(':')[1];
                dic_resouceDesc.Add(name, md5);
            }
        }
        sr.Close();
        fs.Close();
    }

    #endregion

    void CreateFile(string fullpath, byte[] info, int length)
    {
        Stream sm;
        FileInfo file = new FileInfo(fullpath);
        // An existing file is deleted and recreated, so the new bytes replace it fully.
        if (!file.Exists)
        {
            sm = file.Create();
        }
        else
        {
            File.Delete(fullpath);
            sm = file.Create();
        }
        sm.Write(info, 0, length);
        sm.Close();
        sm.Dispose();
    }

    public IEnumerator DecompressFinish()
    {
        m_loading.ResetProgress();
        m_loading.SetDesc(GameCenter.LocalizeManager.Get("delDownloadRes"));
        m_loading.OnFinish = () =>
        {
            // Directory.Delete without recursion needs an empty folder, which the loop below
            // produces by deleting every file.
            Directory.Delete(Application.persistentDataPath + "/ZipBundle/");
            EnterGame();
        };

        string[] directory = Directory.GetFiles(Application.persistentDataPath + "/ZipBundle");

        // With more than one file, progress is i/(n-1), giving 0, 0.5, 1 for three files. A single
        // file is handled separately, avoiding a zero divisor, and progress jumps straight to 1.
        if (directory.Length > 1)
        {
            for (int i = 0; i < directory.Length; i++)
            {
                File.Delete(directory[i]);
                yield return 1;

                m_loading.UpdateProgress((float)i / (float)(directory.Length - 1));
            }
        }
        else
        {
            if (directory.Length > 0)
            {
                File.Delete(directory[0]);
            }
            m_loading.UpdateProgress(1f);
        }
    }

    void OnDestroy()
    {
    }
}
