/*
 * Acts as a drop target for a dragged letter. A matching letter is moved into the slot, and a
 * mismatch increments a shared failure counter and plays the failure sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CharacterSlot : MonoBehaviour, IDropHandler
{
    [SerializeField]
    private GameObject empty;
    
    [SerializeField]
    string name;
    public static int threeFailed = 0;
    /// <summary>
    /// The slot counts as filled once it has a second child, and that second child is returned.
    /// </summary>
    public GameObject characterHasBeengDropped
    {
        get
        {
            if (transform.childCount > 1)
            {
                return transform.GetChild(1).gameObject;
            }
            return null;
        }
    }


    public void Initilize(string name, Sprite charPic)
    {
        this.name = name;
        gameObject.name = name;
        gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1);
    }

    // Use this for initialization
    void Start()
    {

    }

    #region IDropHandler implementation

    public void OnDrop(PointerEventData eventData)
    {
        if (characterHasBeengDropped == null)
        {
            WritingWordCharacter droppedCharacter=WritingWordCharacter.itemBeingDragged.GetComponent<WritingWordCharacter>();
            // Compares the letter's own name field, set by its Initilize, with this slot's name
            // field.
            if (droppedCharacter.name.Equals(name))
            {
                empty.SetActive(false);
       
                // This is called before reparenting, so the RemoveCharacter message travels up the
                // letter's original parent chain.
                droppedCharacter.RemoveFromCharacters();
                WritingWordCharacter.itemBeingDragged.transform.parent = this.gameObject.transform;
              
            }
            else
            {
                // When this reaches 3, WritingTrainingWord.Update plays a warning and resets it to
                // zero.
                CharacterSlot.threeFailed += 1;
                AudioManager.playfailedsound();
                
            }
        }
    }

    #endregion
}
