/*
 * Steps through a list of objects with two buttons, showing the entry at the current index and
 * hiding the one it left. The index is written to the text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public GameObject[] list;
    public Text text;
    int count;

    // Update is called once per frame
    void Update()
    {
        text.text = count + "";
    }

    public void LeftButton()
    {
        if (count > 0)
        {
            count--;
        }

        list[count].SetActive(true);
        list[count+1].SetActive(false);
    }

    public void RightButton()
    {
        if (count < list.Length-1)
        {
            count++;
        }

        list[count].SetActive(true);
        list[count-1].SetActive(false);
    }
}
