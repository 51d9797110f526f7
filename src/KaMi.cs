/*
 * Redeems a key typed into the input field. It sends the escaped key to a lookup endpoint and
 * treats only the exact reply "Box" as success. On success it shows a message, calls the delete
 * endpoint with the same key and calls Save.Save_V. Any other reply, or a failed request, shows an
 * error text. The requests run synchronously inside the click handler, so the UI waits for them.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class KaMi : MonoBehaviour
{
   
    public Button Yes;
    public Button No;
    public Text tipText;
    public InputField inputField;
    //获取卡密数据
    public string getKmBykey = "http://203.0.113.10/getkamibykey?key=";
    //删除已完成接口调用的卡密
    public string delKmBykey = "http://203.0.113.10/deletekm?key=";
    // Start is called before the first frame update
    void Start()
    {
        Yes.onClick.AddListener(()=> {
            //获取卡密
            string str_Put = inputField.text;
            // Logs only the key's length as asterisks, never the key itself.
            print("输入的卡密：" + new string('*', (str_Put ?? "").Length));
            // The key is escaped before it is appended to the query string; a null input becomes
            // an empty key.
            string key = System.Uri.EscapeDataString(str_Put ?? "");
            //根据卡密获取数据
            // 定义http返回值
            string httpResponce = "";
            try
            {
                //获取返回数据
                print("发送的全部请求链接：" + getKmBykey + "***");
                httpResponce = HTTP.GetHttpResponse(getKmBykey + key);
            }
            catch (System.Net.WebException )
            {
                tipText.gameObject.SetActive(true);
                print("这个");
                tipText.text = "";
                // After this catch, httpResponce is still empty, so the else branch below also
                // runs and shows the error text again.
                tipText.DOText("卡密错误" + httpResponce,0.5f);
            }
            print("返回值：" + httpResponce);
            //如果返回值不为空
            if (httpResponce != null && httpResponce!="" && httpResponce.Equals("Box"))
            {
                tipText.gameObject.SetActive(true);
                tipText.text = "";
                tipText.DOText("兑换成功",0.3f);
                //给开发者减少使用数量
                HTTP.GetHttpResponse(delKmBykey + key);
                // 解锁解藏标签
                Save.Save_V();
            }
            else
            {//返回码错误
                tipText.gameObject.SetActive(true);
                //错误提醒
                tipText.text = "";
                tipText.DOText("卡密错误" + httpResponce, 0.5f);
            }

        
        });

        No.onClick.AddListener(()=> {
            // Closing only deactivates the panel; the input text and the tip text are kept.
            this.gameObject.SetActive(false);
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
