/*
 * Makes a letter draggable. It follows the pointer and either snaps back or, if a drop target
 * reparented it, stays there and ignores all later drags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WritingWordCharacter : MonoBehaviour,
                                    IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public Sprite mainPic;
    public string name;
    public characterSituationInWord indexInWord;

    /// <summary>
    /// Shared with CharacterSlot.OnDrop, which reads which letter is being dragged.
    /// </summary>
    public static GameObject itemBeingDragged;
    Vector3 startPosition;
    Transform startParent;
    bool parentHasBeenChanged = false;

    public void Initilize(string name, Sprite mPic, characterSituationInWord index)
    {
        this.name = name;
        mainPic = mPic;
        indexInWord = index;
        gameObject.name = name;
        gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1);
    }

    public void RemoveFromCharacters()
    {
        SendMessageUpwards("RemoveCharacter");
    }

    #region IBeginDragHandler implementation

    public void OnBeginDrag(PointerEventData eventData)
    {
        Debug.Log(characterPointer.myCaracterList[0].name + "= "+characterPointer.myCaracterList[0].isConnectable);
        if (parentHasBeenChanged) return;
        itemBeingDragged = gameObject;
        startPosition = transform.position;
        startParent = transform.parent;

        // Lets raycasts pass through the dragged letter so the slot underneath receives OnDrop.
        GetComponent<CanvasGroup>().blocksRaycasts = false;
    }
    #endregion

    #region IDragHandler implementation

    public void OnDrag(PointerEventData eventData)
    {
        if (parentHasBeenChanged) return;
        // Unprojects the mouse position, and the cast to Vector2 puts the letter at z 0.
        transform.position = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    #endregion

    #region IEndDragHandler implementation

    public void OnEndDrag(PointerEventData eventData)
    {
        if (parentHasBeenChanged) return;
        itemBeingDragged = null;
        GetComponent<CanvasGroup>().blocksRaycasts = true;
        // OnDrop runs before OnEndDrag, so a successful drop shows up here as a changed parent.
        // That locks the letter for good.
        if (startParent == transform.parent)
        {
            transform.position = startPosition;
        }
        else
        {
            parentHasBeenChanged = true;
        }
    }
    #endregion
}
