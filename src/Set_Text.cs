/*
 * Drives one text tile on the puzzle board: it shows the tile's characters, plays its grow-in and
 * reset scale tweens, and runs a shader glitch effect. A click copies the tile's text, type and
 * object into a Button_Type and opens the control UI with it. It then writes the tile's grid
 * position into its board record and hands the object to Shape_Set, whose grid buttons then move
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class Set_Text : MonoBehaviour
{
    public Text mess;
    public Text_Type text_Type;
    public Button Button_Set;
    public void Set_Text_Mess(string content)
    {
        // Vertical double tiles stack their first two characters on two lines, so "AB" shows as
        // "A", a newline, then "B", and characters after the second are not shown. Content must
        // not be empty on this path, since indexing the char array at 0 throws.
        if(text_Type != Text_Type.Double_vertical)
        {
            mess.text = content;
        }
        else
        {
            if(content.Length  >= 2)
            {
                mess.text = content.ToCharArray()[0]+"\n"+ content.ToCharArray()[1];
            }
            else
            {
                mess.text = content.ToCharArray()[0].ToString();
            }
        }
    }
    public void Start_Am()
    {
        // Zero-duration tweens snap scale and rotation to zero at once, so each call grows the
        // tile from nothing during the 0.3 second tween that follows.
        gameObject.transform.DOScale(new Vector3(0, 0, 0), 0);
        gameObject.transform.DOLocalRotate(new Vector3(0, 0, 0),0);
        switch (text_Type)
        {
            case Text_Type.Single:
                if(!Game_manger.Instance.Is_TV_ing)
                {
                    gameObject.transform.DOScale(new Vector3(0.75f, 0.75f, 0), 0.3f);
                }
                else
                {
                    gameObject.transform.DOScale(new Vector3(0.45f, 0.45f, 0), 0.3f);
                }
                break;
            case Text_Type.Double_horizontal:
                gameObject.transform.DOScale(new Vector3(1.4f, 0.8f, 0), 0.3f);
                break;
            case Text_Type.Double_vertical:
                gameObject.transform.DOScale(new Vector3(0.8f, 1.4f, 0), 0.3f);
                break;
        }
    }
    public void Defet_Am()
    {
        // Zero-duration tweens set at once the resting scales that Start_Am tweens to, then clear
        // any rotation. Single tiles here always get 0.75, including in TV mode.
        switch (text_Type)
        {
            case Text_Type.Single:
                gameObject.transform.DOScale(new Vector3(0.75f, 0.75f, 0), 0);
                break;
            case Text_Type.Double_horizontal:
                gameObject.transform.DOScale(new Vector3(1.4f, 0.8f, 0), 0);
                break;
            case Text_Type.Double_vertical:
                gameObject.transform.DOScale(new Vector3(0.8f, 1.4f, 0), 0);
                break;
        }
        gameObject.transform.DOLocalRotate(new Vector3(0, 0, 0),0);
    }   
    public string Get_Text()
    {
        return mess.text;
    }
    void Start()
    {
        
        Button_Set.onClick.AddListener(()=>{
            // Clicks are ignored while a flip is running, so the selection cannot change during
            // that animation.
            if (Game_manger.Instance.Flip_ing)
            {
                return;
            }
            Game_manger.Instance.No_pos_null();
            Button_Type but_Type = new Button_Type();
            but_Type.mess = Get_Text();
            but_Type.text_Type = text_Type;
            but_Type.Obj = this.gameObject;
            Ctrl_This_Text.Instance.Start_UI(but_Type);
            int[] pos;
            // In TV mode the row is fixed at 1 and only the column is looked up, giving the same
            // {row, column} layout that Get_Obj_Pos returns.
            if(!Game_manger.Instance.Is_TV_ing)
            {
                pos = Game_manger.Instance.Get_Obj_Pos(this.gameObject);
            }
            else
            {
                pos =  new int[] { 1, Game_manger.Instance.Get_Obj_TVPos_X(this.gameObject)};
            }
            int row = pos[0];
            int column = pos[1];
            // Position arrays are {row, column}; the text object stores x as column and y as row.
            Game_manger.Instance.Get_Text_Objt(this.gameObject).x = column;
            Game_manger.Instance.Get_Text_Objt(this.gameObject).y = row;
            // Storing this object in Shape_Set makes the next grid button click move this tile.
            Shape_Set.Instance.Ctrl_Obj = this.gameObject;
            // Double tiles also pass a label to Set_H_V, one label for horizontal tiles and
            // another for vertical ones; single tiles skip this call.
            if(text_Type != Text_Type.Single)
            {
                if(text_Type == Text_Type.Double_horizontal)
                {
                    Ctrl_This_Text.Instance.Set_H_V("竖");
                }
                else
                {
                    Ctrl_This_Text.Instance.Set_H_V("横");
                }
            }
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Start_TeXiao()
    {
        // The image gets its own copy of its material before _GlitchAmount is tweened to 20 over 5
        // seconds, so other images sharing the original material are not changed.
        var image = this.GetComponent<Image>();
        this.GetComponent<Image>().material = new Material(image.material);
        this.GetComponent<Image>().material.DOFloat(20,"_GlitchAmount", 5f);
    }
    public void End_Texiao()
    {
        var image = this.GetComponent<Image>();
        this.GetComponent<Image>().material = new Material(image.material);
        this.GetComponent<Image>().material.DOFloat(0,"_GlitchAmount", 0f);
    }
    public void Die()
    {
        Defet_Am();
        gameObject.SetActive(true);
        
    }
    public void Destroy_obj()
    {
        // Scale is zeroed and then restored by Defet_Am before the object is hidden and its glitch
        // amount is reset to 0.
        gameObject.transform.DOScale(new Vector3(0, 0, 0), 0);
        Defet_Am();
        gameObject.SetActive(false);
        End_Texiao();
        
    
    }
}
public class Button_Type
{
    public Text_Type text_Type;
    public string mess;
    public GameObject Obj;
}
