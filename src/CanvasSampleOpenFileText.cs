/*
 * A button opens the native file panel with the set title, directory and extension, then a
 * coroutine reads the first chosen file and shows its contents in the output text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.IO;

using SFB;



[RequireComponent(typeof(Button))]
public class CanvasSampleOpenFileText : MonoBehaviour,IPointerDownHandler
{
    public bool Multiselect = false;
    public Text output;
    public string Title = string.Empty;
    public string FileName = string.Empty;
    public string Directory = string.Empty;
    public string Extension = string.Empty;

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    void Start()
    {
        var btn = GetComponent<Button>();
        btn.onClick.AddListener(OnClick);
    }

    void OnClick()
    {
        var paths = StandaloneFileBrowser.OpenFilePanel(Title, Directory, Extension, Multiselect);
        if (paths.Length > 0)
        {
            // The path becomes an absolute file URI so WWW can load a local file; even with
            // Multiselect, only the first path is used.
            StartCoroutine(OutputRoutine(new System.Uri(paths[0]).AbsoluteUri));
        }
    }

    private IEnumerator OutputRoutine(string url)
    {
        var loader = new WWW(url);
        // Yielding the loader waits until loading ends, so the text is read only once it is
        // complete.
        yield return loader;
        output.text = loader.text;
    }
}
