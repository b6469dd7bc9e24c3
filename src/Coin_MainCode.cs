/*
 * Flies a coin to the object named CoinPoision; on arrival it adds _Coin to the shared balance,
 * updates the IconCoin label, plays the coin sound and destroys itself. Start records both ends of
 * the flight, and Update moves and checks each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Coin_MainCode : MonoBehaviour
{
    // Variable
    public int _Coin;

    
    private Vector3 _newPoison;
    private Vector3 _oldPoison;
    // Use this for initialization
    void Start()
    {
      
        try
        {
       
            _newPoison = GameObject.Find("CoinPoision").transform.position;
            _oldPoison = transform.position;
        }
        catch
        {

        }
    }
    // Update is called once per frame
    void Update()
    {
      

        // The speed is three times the full distance per second, so each flight takes about a
        // third of a second. For example, a 6-unit trip moves at 18 units/s.
        transform.position = Vector3.MoveTowards(transform.position, _newPoison, 3 * Vector2.Distance(_oldPoison, _newPoison) * Time.deltaTime);
        if (transform.position == _newPoison)
        {
            Shop_MainCode._CoinOfUser = Shop_MainCode._CoinOfUser + _Coin;
            // icon coin
            GameObject.Find("IconCoin").GetComponentInChildren<Text>().text = (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin).ToString()+" $";
            // sound
            GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundCoin);
            // destroy coin
            Destroy(gameObject);
        }
    }
}
