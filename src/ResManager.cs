/*
 * Loads files by WWW from paths found by Util.SearchPath, queued by Load and driven by Update each
 * frame. Update moves waiting requests into _results while fewer than five are pending, and shares
 * one Task per bundle and asset name between requests. It polls each WWW, moves finished tasks
 * from _loadings to _loadeds, and calls back finished results in request order. Finished tasks
 * stay in _loadeds, so a later request for the same names gets the same WWW at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class ResManager {
    /// <summary>
    /// Caps requests taken but not yet called back, not the number of WWW loads.
    /// </summary>
    const int MAX_LOADING_TASK_COUNT = 5;

    Queue<WaitingTask> _waitings = new Queue<WaitingTask>();
    /// <summary>
    /// Kept in request order; results are called back only from the front.
    /// </summary>
    List<WaitingResult> _results = new List<WaitingResult>();

    Dictionary<String, LoadingTasks> _loadings = new Dictionary<String, LoadingTasks>();
    Dictionary<string, LoadedTasks> _loadeds = new Dictionary<string, LoadedTasks>();

    /// <summary>
    /// Finished tasks are removed after the inner loop, as a Dictionary cannot change while it is
    /// enumerated.
    /// </summary>
    Queue<Task> _helper = new Queue<Task>();

    private ResManager() { }
    static ResManager inst = new ResManager();
    public static ResManager Inst { get { return inst; } }

    static string APP_CONTENT_PATH = Application.streamingAssetsPath;

    public void Start() { }

    /// <summary>
    /// suffix lists candidate extensions joined by "||", tried in order; nothing starts before the
    /// next Update.
    /// </summary>
    public void Load(System.Type type, OnLoaded loaded, string assetname, string abname = "", string suffix = "") {
        WaitingTask task = new WaitingTask();
        task._type = type;
        task._loaded = loaded;
        task._asset = assetname;
        task._ab = abname;
        task._suffix = suffix;

        _waitings.Enqueue(task);
    }

    public void Update() {
        UpdateWaitings();

        UpdateLoadings();

        UpdateResults();
    }

    void UpdateWaitings() {
        // E.g. with 3 results pending, at most 2 requests move in this frame.
        int sizeOfNewTask = MAX_LOADING_TASK_COUNT - _results.Count;

        for (int i = 0; i < sizeOfNewTask; ++i) {
            if (_waitings.Count == 0)
                break;


            WaitingTask waiting = _waitings.Dequeue();

            WaitingResult res = new WaitingResult();
            res._waiting = waiting;
            _results.Add(res);

            CheckAndLoadTask(res);
        }
    }

    //CheckAndLoadTask
    void CheckAndLoadTask(WaitingResult result) {
        WaitingTask waiting = result._waiting;

        LoadedTasks lodedAssets;
        // A finished task is reused and can be called back later in this same Update.
        if (_loadeds.TryGetValue(waiting._ab, out lodedAssets)
            && lodedAssets._assets.TryGetValue(waiting._asset, out result._task)) {
            return;
        }

        LoadingTasks loadingAssets;

        Task loadingTask;

        if (!_loadings.TryGetValue(waiting._ab, out loadingAssets)) {
            loadingAssets = new LoadingTasks();
            _loadings[waiting._ab] = loadingAssets;
        } else if (loadingAssets._assets.TryGetValue(waiting._asset, out loadingTask)) {
            result._task = loadingTask;
            return;
        }

        loadingTask = new Task();
        loadingTask._type = waiting._type;
        loadingTask._asset = waiting._asset;
        loadingTask._ab = waiting._ab;
        loadingTask._suffix = waiting._suffix;

        loadingAssets._assets[waiting._asset] = loadingTask;
        result._task = loadingTask;

        StartLoadTask(loadingTask);
    }

    //UpdateLoadings
    void UpdateLoadings() {
        foreach (KeyValuePair<string, LoadingTasks> kv in _loadings) {
            string abname = kv.Key;
            LoadingTasks asset = kv.Value;

            foreach (KeyValuePair<string, Task> kv2 in asset._assets) {
                string assetname = kv2.Key;
                Task task = kv2.Value;

                UpdateOneTask(task);

                //移到loaded
                if (task._is_over)
                    _helper.Enqueue(task);
            }

            while (_helper.Count > 0) {
                Task task = _helper.Dequeue();
                asset._assets.Remove(task._asset);

                AddLoaded(task);
            }
        }

    }

    void StartLoadTask(Task task) {
        // E.g. asset "icon" with suffix ".png||.jpg" tries "icon.png", then "icon.jpg"; an asset
        // name already containing the suffix is used as is, and an empty suffix tries the name
        // alone.
        string[] suffixs = task._suffix.Split(new string[] { "||" }, StringSplitOptions.None);

        string path = string.Empty;

        for (int i = 0; i < suffixs.Length; i++) {
            string suffix = suffixs[i];
            string assetName = string.Empty;
            if (task._asset.Contains(suffix))
            {
                assetName = task._asset;
            }
            else
            {
                assetName = task._asset + suffix;
            }

            path = Util.SearchPath(assetName);

            // Util.SearchPath hands back its input unchanged when no search path holds the file.
            if (path != assetName)
            {
                path = "file://" + path;
                break;
            }
            else
            {
                path = string.Empty;
                Debugger.LogError("can't find assetName:" + assetName);
            }
        }

        if (string.IsNullOrEmpty(path))
        {
            task._is_over = true;
        }
        else
        {
            task._www = new WWW(path);
        }

    }

    void UpdateOneTask(Task task) {
        if (task._is_over)
            return;

        // A failed WWW also counts as done.
        task._is_over = task._www.isDone;
    }

    void AddLoaded(Task task) {
        LoadedTasks loadedTasks;

        if (!_loadeds.TryGetValue(task._ab, out loadedTasks)) {
            loadedTasks = new LoadedTasks();
            _loadeds[task._ab] = loadedTasks;
        }

        // Loaded tasks are never removed or disposed here.
        loadedTasks._assets[task._asset] = task;
    }

    //UpdateResults
    void UpdateResults() {
        while (_results.Count > 0) {
            WaitingResult result = _results[0];
            // Stops at the first unfinished result so callbacks keep request order, even if later
            // ones are done.
            if (!result._task._is_over) {
                break;
            }
            _results.RemoveAt(0);

            CallbackResult(result);
        }
    }

    void CallbackResult(WaitingResult result) {
        WaitingTask waiting = result._waiting;
        OnLoaded loaded = waiting._loaded;
        LoadedResult _lr;
        _lr = new LoadedResult();
        _lr.event_name = "is_over";
        WWW _www = result._task._www;
        // The callback gets an "is_over" event with the finished WWW (null when no file was found).
        _lr.www = _www;
        loaded(_lr);
    }
}

class WaitingTask {
    public System.Type _type;
    public OnLoaded _loaded;
    public string _asset;
    public string _ab;
    public string _suffix;
}

/// <summary>
/// One file load, shared by every request for the same bundle and asset name.
/// </summary>
class Task {
    public WWW _www;
    public System.Type _type;
    public string _asset;
    public string _ab;
    public string _suffix;
    public bool _is_over;

    public Task() {
        _is_over = false;
    }
}

class LoadingTasks {
    public Dictionary<string, Task> _assets = new Dictionary<string, Task>();

}

class LoadedTasks {
    public Dictionary<string, Task> _assets = new Dictionary<string, Task>();

}

/// <summary>
/// Pairs a caller's request with the Task it waits on.
/// </summary>
class WaitingResult {
    public WaitingTask _waiting;
    public Task _task;

}
