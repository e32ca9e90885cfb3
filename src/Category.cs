/*
 * Sets up one category button and, when it is selected, records its name in a shared static field
 * and asks an ancestor to load that category's level.
 */
using UnityEngine;
using System.Text;
using UnityEngine.UI;

public class Category : MonoBehaviour
{
    [SerializeField]
    string categoryName = string.Empty;
    public static string selectedCateguryName = string.Empty;
    public void Initilize(string categoryName)
    {
        this.categoryName = categoryName;
        gameObject.name = categoryName;
        gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1);

        StringBuilder nameBuilder = new StringBuilder(categoryName);
        nameBuilder.Append("/");
        nameBuilder.Append(categoryName);
        // The sprite path is the name twice, so "fruit" loads "fruit/fruit" from Resources.
        GetComponent<Image>().sprite = Resources.Load<Sprite>(nameBuilder.ToString());
    }

    public void OnSelectCategory()
    {
        selectedCateguryName = categoryName;
        SendMessageUpwards("LoadLevel", categoryName);
    }
}
