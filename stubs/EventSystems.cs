// Stand-in for Unity's pointer events (UnityEngine.EventSystems): the types the file-dialog samples
// implement. Taps reach the host's buttons through Button.onClick.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
