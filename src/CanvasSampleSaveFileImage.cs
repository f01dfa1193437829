/*
 * Builds a PNG once at startup and writes those bytes to the path picked in a native save panel
 * whenever the button is clicked; a cancelled panel writes nothing.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SFB;


[RequireComponent(typeof(Button))]
public class CanvasSampleSaveFileImage : MonoBehaviour,IPointerDownHandler
{
    public string Title = string.Empty;
    public string Directory = string.Empty;
    public string FileName = string.Empty;
    public string Extension = string.Empty;
    private byte[] _textureBytes;

    void Awake()
    {
        var width = 100;
        var height = 100;
        // A 100 by 100 RGB texture without mipmaps, filled pixel by pixel with red.
        var texture2d = new Texture2D(width, height, TextureFormat.RGB24, false);
        for (int i = 0; i < width; i++)
        {
            for (int j = 0; j < height; j++)
            {
                texture2d.SetPixel(i, j, Color.red);
            }
        }
        // Apply pushes the SetPixel changes into the texture before it is encoded.
        texture2d.Apply();

        // Convert to PNG
        _textureBytes = texture2d.EncodeToPNG();
        // The texture is needed only for encoding, so it is destroyed once the PNG bytes are held
        // in _textureBytes.
        Destroy(texture2d);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    void Start()
    {
        var btn = GetComponent<Button>();
        btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        var path = StandaloneFileBrowser.SaveFilePanel(Title, Directory, FileName, Extension);
        if (!string.IsNullOrEmpty(path))
        {
            File.WriteAllBytes(path, _textureBytes);
        }
    }
}
