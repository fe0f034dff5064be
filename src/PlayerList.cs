/*
 * Handles the shop's character slots 1 to 31, each through its own public method that takes the
 * same two paths. If a slot's PlayerPrefs key PlayerN already holds 1, the slot is owned, and
 * pressing it only stores N under PlayerSet as the chosen character. Otherwise the method passes
 * the shared product name and N to the inappadd component on inappmanager. It then checks the
 * static GcoinBuyobj and GcoinBuyobjNum pair, and only when the flag is up and the number equals N
 * does it play GranbuyEff at the shop button and mark PlayerN owned. Every not-owned press lowers
 * the flag afterward, so a raised flag counts for one press only.
 */
using UnityEngine;

public class PlayerList : MonoBehaviour
{
    /// <summary>
    /// Static, so any script can raise it; the next press on any not-owned slot reads it and then
    /// clears it, whichever slot that is.
    /// </summary>
    public static bool GcoinBuyobj;
    /// <summary>
    /// Slot number the raised flag applies to; it is compared against N in each PlayerNOn, so a
    /// value outside 1 to 31 never marks any slot owned.
    /// </summary>
    public static int GcoinBuyobjNum;

    /// <summary>
    /// Particle prefab spawned at the shop button when a slot unlocks; the helper at the end of the
    /// class destroys each copy after its duration.
    /// </summary>
    public ParticleSystem GranbuyEff;

    /// <summary>
    /// Must carry an inappadd component; each not-owned press calls GetComponent on it, and a
    /// missing component throws a null reference at that call.
    /// </summary>
    public GameObject inappmanager;

    /// <summary>
    /// Product name passed with the slot number for all 31 slots; the slot index, not this string,
    /// tells the slots apart.
    /// </summary>
    public const string playerobject = "playerobject";
    //PlayerPrefs가 1일때는 이미 구매함
    //Player1On->버튼을 다시? 누를때, inap->addBuyproductID 불러옴
    public void Player1On()
    {
        // GetInt returns 0 for a key that was never written, so every slot counts as not owned
        // until PlayerN is set to 1.
        if (PlayerPrefs.GetInt("Player1") == 1)
        {
            // Owned path: this only records the selection and leaves GcoinBuyobj untouched.
            PlayerPrefs.SetInt("PlayerSet", 1);
        }
        else
        {
            
            // Called on every not-owned press before the flag check, so the flag and number are
            // read only after this call returns.
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 1);

            // Both conditions must hold; for example, a raised flag with GcoinBuyobjNum 3 unlocks
            // nothing when slot 1 is pressed, and the flag is still cleared below.
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 1)
                {
                    // The effect position comes from a ShopButtonOnOff on this same GameObject;
                    // ownership is written only after the effect is spawned.
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    // From now on this slot takes the owned branch, so later presses select it and
                    // no longer reach the purchase call.
                    PlayerPrefs.SetInt("Player1", 1);
                }
            }
            // Cleared whether or not the numbers matched, so a flag raised for one slot cannot
            // unlock a different slot on a later press.
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Same steps as Player1On for slot 2: key Player2, PlayerSet 2, and an unlock only when
    /// GcoinBuyobjNum is 2.
    /// </summary>
    public void Player2On()
    {
        if (PlayerPrefs.GetInt("Player2") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 2);
        }
        else
        {
           
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 2);
            // Writes ! to the console on each not-owned press; this is the only slot method that
            // logs.
            print("!");
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 2)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player2", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }

    /// <summary>
    /// Slot 3 variant: it stores PlayerSet 3 when Player3 is 1, and otherwise unlocks only if the
    /// raised flag names 3.
    /// </summary>
    public void Player3On()
    {
        if (PlayerPrefs.GetInt("Player3") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 3);
        }
        else
        {
             inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 3);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 3)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player3", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }

    /// <summary>
    /// Slot 4 variant: key Player4, selection value 4, unlock number 4.
    /// </summary>
    public void Player4On()
    {
        if (PlayerPrefs.GetInt("Player4") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 4);
        }
        else
        {
             inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 4);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 4)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player4", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }

    /// <summary>
    /// Slot 5 variant; a press here clears the flag even when GcoinBuyobjNum names another slot.
    /// </summary>
    public void Player5On()
    {
        if (PlayerPrefs.GetInt("Player5") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 5);
        }
        else
        {
           
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 5);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 5)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player5", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 6 variant: key Player6, selection value 6, unlock number 6.
    /// </summary>
    public void Player6On()
    {
        if (PlayerPrefs.GetInt("Player6") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 6);
        }
        else
        {
            
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 6);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 6)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player6", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 7 variant; once Player7 is 1, presses only set PlayerSet to 7.
    /// </summary>
    public void Player7On()
    {
        if (PlayerPrefs.GetInt("Player7") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 7);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 7);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 7)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player7", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 8 variant: key Player8, selection value 8, unlock number 8.
    /// </summary>
    public void Player8On()
    {
        if (PlayerPrefs.GetInt("Player8") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 8);
        }
        else
        {
          
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 8);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 8)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player8", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }

    /// <summary>
    /// Slot 9 variant; the purchase call gets 9 with the shared product name.
    /// </summary>
    public void Player9On()
    {
        if (PlayerPrefs.GetInt("Player9") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 9);
        }
        else
        {
          
             inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 9);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 9)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player9", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 10 variant: key Player10, selection value 10, unlock number 10.
    /// </summary>
    public void Player10On()
    {
        if (PlayerPrefs.GetInt("Player10") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 10);
        }
        else
        {
          
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 10);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 10)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player10", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 11 variant; the effect plays only when GcoinBuyobjNum is 11 and the flag is up.
    /// </summary>
    public void Player11On()
    {
        if (PlayerPrefs.GetInt("Player11") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 11);
        }
        else
        {
            
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 11);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 11)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player11", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 12 variant: key Player12, selection value 12, unlock number 12.
    /// </summary>
    public void Player12On()
    {
        if (PlayerPrefs.GetInt("Player12") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 12);
        }
        else
        {
           
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 12);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 12)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player12", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 13 variant; an owned slot 13 just stores 13 under PlayerSet.
    /// </summary>
    public void Player13On()
    {
        if (PlayerPrefs.GetInt("Player13") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 13);
        }
        else
        {
          
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 13);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 13)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player13", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 14 variant: key Player14, selection value 14, unlock number 14.
    /// </summary>
    public void Player14On()
    {
        if (PlayerPrefs.GetInt("Player14") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 14);
        }
        else
        {
            
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 14);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 14)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player14", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 15 variant; a not-owned press always ends with GcoinBuyobj false.
    /// </summary>
    public void Player15On()
    {
        if (PlayerPrefs.GetInt("Player15") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 15);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 15);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 15)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player15", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 16 variant: key Player16, selection value 16, unlock number 16.
    /// </summary>
    public void Player16On()
    {
        if (PlayerPrefs.GetInt("Player16") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 16);
        }
        else
        {
         inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 16);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 16)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player16", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 17 variant; the unlock writes Player17 as 1 after spawning the effect.
    /// </summary>
    public void Player17On()
    {
        if (PlayerPrefs.GetInt("Player17") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 17);
        }
        else
        {
            
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 17);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 17)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player17", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 18 variant: key Player18, selection value 18, unlock number 18.
    /// </summary>
    public void Player18On()
    {
        if (PlayerPrefs.GetInt("Player18") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 18);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 18);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 18)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player18", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 19 variant; GetInt 0 for a missing Player19 key sends the press down the purchase path.
    /// </summary>
    public void Player19On()
    {
        if (PlayerPrefs.GetInt("Player19") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 19);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 19);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 19)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player19", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 20 variant: key Player20, selection value 20, unlock number 20.
    /// </summary>
    public void Player20On()
    {
        if (PlayerPrefs.GetInt("Player20") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 20);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 20);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 20)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player20", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 21 variant; the purchase call is made before the flag is checked, as in every slot.
    /// </summary>
    public void Player21On()
    {
        if (PlayerPrefs.GetInt("Player21") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 21);
        }
        else
        {
           
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 21);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 21)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player21", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
     /// <summary>
     /// Slot 22 variant: key Player22, selection value 22, unlock number 22.
     /// </summary>
     public void Player22On()
    {
        if (PlayerPrefs.GetInt("Player22") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 22);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 22);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 22)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player22", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 23 variant; only GcoinBuyobjNum 23 with a raised flag marks it owned.
    /// </summary>
    public void Player23On()
    {
        if (PlayerPrefs.GetInt("Player23") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 23);
        }
        else
        {
           
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 23);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 23)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player23", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
     /// <summary>
     /// Slot 24 variant: key Player24, selection value 24, unlock number 24.
     /// </summary>
     public void Player24On()
    {
        if (PlayerPrefs.GetInt("Player24") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 24);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 24);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 24)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player24", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 25 variant; an owned press leaves GcoinBuyobj as it was.
    /// </summary>
    public void Player25On()
    {
        if (PlayerPrefs.GetInt("Player25") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 25);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 25);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 25)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player25", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }

    /// <summary>
    /// Slot 26 variant: key Player26, selection value 26, unlock number 26.
    /// </summary>
    public void Player26On()
    {
        if (PlayerPrefs.GetInt("Player26") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 26);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 26);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 26)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player26", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 27 variant; the effect is placed at the ShopBtn position from ShopButtonOnOff.
    /// </summary>
    public void Player27On()
    {
        if (PlayerPrefs.GetInt("Player27") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 27);
        }
        else
        {
          
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 27);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 27)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player27", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 28 variant: key Player28, selection value 28, unlock number 28.
    /// </summary>
    public void Player28On()
    {
        if (PlayerPrefs.GetInt("Player28") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 28);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 28);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 28)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player28", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }

    /// <summary>
    /// Slot 29 variant; the unlock and the flag reset happen in the same press.
    /// </summary>
    public void Player29On()
    {
        if (PlayerPrefs.GetInt("Player29") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 29);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 29);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 29)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player29", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    /// <summary>
    /// Slot 30 variant: key Player30, selection value 30, unlock number 30.
    /// </summary>
    public void Player30On()
    {
        if (PlayerPrefs.GetInt("Player30") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 30);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 30);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 30)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player30", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }

     /// <summary>
     /// Last slot, 31, and the highest GcoinBuyobjNum that matches any method here.
     /// </summary>
     public void Player31On()
    {
        if (PlayerPrefs.GetInt("Player31") == 1)
        {
            PlayerPrefs.SetInt("PlayerSet", 31);
        }
        else
        {
            inappmanager.GetComponent<inappadd>().addBuyproductID(playerobject, 31);
            if (GcoinBuyobj == true)
            {
                if (GcoinBuyobjNum == 31)
                {
                    instantiate(GranbuyEff, GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
                    PlayerPrefs.SetInt("Player31", 1);
                }
            }
            GcoinBuyobj = false;
        }
    }
    
    /// <summary>
    /// Spawns a copy of prefab at position with no rotation and schedules its GameObject for
    /// destruction after main.duration seconds. The name differs from Unity's Instantiate only by
    /// case, so the inner call is not recursive. Callers in this class ignore the returned
    /// instance.
    /// </summary>
    private ParticleSystem instantiate(ParticleSystem prefab, Vector3 position)
    {
        var effectInstance = Instantiate(prefab, position, Quaternion.identity);
        Destroy(effectInstance.gameObject, effectInstance.main.duration);
        return effectInstance;
    }
}
