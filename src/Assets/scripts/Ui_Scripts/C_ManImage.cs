using UnityEngine;
using UnityEngine.UI;

public class C_ManImage : MonoBehaviour
{
    public UnityEngine.UI.Image[] image_All_Man = new Image[30];
    public Sprite[] Sprite_All_Man = new Sprite[30];

    // Start is called before the first frame update
    void Start()
    {
        
    }

    
}
