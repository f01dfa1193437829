/*
 * A button opens a native save panel and writes the fixed example string to the chosen path; a
 * null or empty path, as from a cancelled panel, skips the write.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SFB;
using System.IO;

[RequireComponent(typeof(Button))]
public class CanvasSampleSaveFileText : MonoBehaviour, IPointerDownHandler
{
    public string Title = string.Empty;
    public string Directory = string.Empty;
    public string FileName = string.Empty;
    public string Extension = string.Empty;
    private string _data = "Example text created by StandaloneFileBrowser";


    public void OnPointerDown(PointerEventData eventData)
    {
    }

    void Start()
    {
        var btn = GetComponent<Button>();
        // The listener is added in Start and relies on the Button that RequireComponent puts on
        // the object.
        btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        var path = StandaloneFileBrowser.SaveFilePanel(Title, Directory, FileName, Extension);
        if (!string.IsNullOrEmpty(path))
        {
            File.WriteAllText(path, _data);
        }
    }
} // class CanvasSampleSaveFileText
