/*
 * Keeps one shop button's look in step with values saved in PlayerPrefs, and reads them again on
 * every frame. When GacaBtn is set, the button can be clicked only while the saved money is at
 * least 100. btnNum then picks an item: from the Player1 to Player31 keys when playercat is true,
 * otherwise from the Bullet1 to Bullet17 keys. An owned item (key equal to 1) gets a white tint
 * and hides gcoinImage, and it is scaled to checkvector when the matching PlayerSet or BulletSet
 * value equals btnNum. An item that is not owned is darkened and shows gcoinImage.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopButtonOnOff : MonoBehaviour {

    /// <summary>
    /// Scale for the selected item. 1.3 on x and y makes the button 30 percent larger, so a 100 by
    /// 40 rect draws as 130 by 52 around its pivot. z stays 1. Every case uses this one value, so
    /// changing it changes the highlight for all items.
    /// </summary>
    Vector3 checkvector = new Vector3(1.3f, 1.3f, 1);

    /// <summary>
    /// Needs an Image component, because each matching case reads the Image and the RectTransform
    /// through GetComponent. If ShopBtn is unassigned, Update fails the first time it uses it.
    /// </summary>
    public Button ShopBtn;

    /// <summary>
    /// Picks which key family btnNum indexes. True uses Player&lt;n&gt; and PlayerSet, with cases 1
    /// to 31. False uses Bullet&lt;n&gt; and BulletSet, with cases 1 to 17. There is no third
    /// option, so any button with this set to false goes through the bullet switch.
    /// </summary>
    public bool playercat;
    /// <summary>
    /// Item index starting at 1 that matches the number in the key name. For example, 5 with
    /// playercat true reads Player5 and compares PlayerSet with 5. Values with no case (0,
    /// negative, above 31 for characters or above 17 for bullets) leave the tint, scale and
    /// gcoinImage unchanged.
    /// </summary>
    public int btnNum;

    /// <summary>
    /// Turns on the money check in Update. The check runs in addition to the ownership switch
    /// below, not in place of it.
    /// </summary>
    public bool GacaBtn;
    /// <summary>
    /// Active while the item is not owned and inactive once it is owned. Whichever case matches
    /// toggles it, so it has to be assigned whenever btnNum has a case, even on a gacha button.
    /// </summary>
    public GameObject gcoinImage;

    /// <summary>
    /// Polls every frame instead of waiting for events, so a change to PlayerSet, BulletSet or the
    /// item keys shows on the next frame without any call into this class. Each frame costs several
    /// PlayerPrefs reads and GetComponent lookups per button.
    /// </summary>
    void Update()
    {

        // Checks only whether the player can afford it. The ownership code below never writes
        // interactable, so when GacaBtn is false this class leaves clickability alone.
        if (GacaBtn == true)
        {
            // GetInt returns 0 for a key that was never saved, so with no saved money the button
            // starts disabled.
            int money = PlayerPrefs.GetInt("money");
            // The threshold is inclusive: 100 enables the button and 99 disables it. This check
            // does not deduct any money.
            if (money >= 100)
            {
                ShopBtn.interactable = true;
            }
            else
            {
                // Written on every frame while money is below 100, so the button is disabled again
                // if money drops, for example from 150 to 50.
                ShopBtn.interactable = false;
            }
        }

        // Character path. The else branch below handles bullets. Each case follows one pattern:
        // the ownership key decides the tint and gcoinImage, then the selection key decides the
        // scale.
        if (playercat == true)
        {
            // Each case hard-codes its key names. Without a case 32 reading Player32, btnNum 32
            // matches nothing and the button keeps the look it last had.
            switch(btnNum)
            {
                // Trace for btnNum 1. Player1 = 1 with PlayerSet = 1 gives a white button,
                // gcoinImage hidden and scale 1.3. Player1 = 1 with PlayerSet = 4 gives scale 1.
                // Player1 = 0 gives the dark tint with gcoinImage shown.
                case 1:
                    // Only the exact value 1 counts as owned. A stored 2 or -1 goes to the dark
                    // branch, the same as a missing key.
                    if (PlayerPrefs.GetInt("Player1") == 1)
                    {
                        // Image.color multiplies the sprite, so (1, 1, 1) shows it unchanged.
                        // Alpha defaults to 1.
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                // Hidden as soon as ownership is confirmed, before the scale is decided.
                gcoinImage.SetActive(false);
                        // Selection is read only after ownership holds, so a PlayerSet that points
                        // at an item that is not owned never enlarges it.
                        if (PlayerPrefs.GetInt("PlayerSet") == 1)
                        {
                            // Set directly each frame with no animation, so the change to 1.3 is
                            // immediate.
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            // This reset to 1 shrinks the previously selected button once
                            // PlayerSet moves to another item.
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        // Each channel at 0.2 keeps one fifth of the sprite's brightness, so a
                        // pure white sprite draws as dark grey.
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        // This branch does not write the scale. It keeps the value last set while
                        // the item was owned, or its Inspector scale if it was never owned.
                        gcoinImage.SetActive(true);
                    }
                    // The break ends the case. C# does not allow falling through into case 2.
                    break;

                // Same shape as case 1 with key suffix 2. When Player2 = 1 and PlayerSet = 2, this
                // button grows, and an owned btnNum 1 button sees PlayerSet ≠ 1 and goes back to
                // scale 1.
                case 2:
                    if (PlayerPrefs.GetInt("Player2") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        // PlayerSet holds a single number, so among owned character buttons only
                        // those whose btnNum equals it get scale 1.3.
                        if (PlayerPrefs.GetInt("PlayerSet") == 2)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // If Player3 was never saved, it reads 0. The button stays dark with gcoinImage
                // visible until Player3 is saved as 1.
                case 3:
                    if (PlayerPrefs.GetInt("Player3") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 3)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Player4 = 1 with PlayerSet = 0 (no selection saved, the GetInt default) gives a
                // white button at scale 1.
                case 4:
                    if (PlayerPrefs.GetInt("Player4") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 4)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // The case label and the key suffix must agree. This case reads Player5 and
                // compares with 5, so the tint and the scale both describe item 5.
                case 5:
                    if (PlayerPrefs.GetInt("Player5") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 5)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // With Player6 = 1 and PlayerSet = 6, the Image turns white, gcoinImage hides, and
                // the RectTransform scale becomes (1.3, 1.3, 1) from checkvector.
                case 6:
                    if (PlayerPrefs.GetInt("Player6") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 6)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // The tint is written every frame in both branches. Any color that other code or
                // an animation puts on this Image is overwritten on the next frame while this case
                // matches.
                case 7:
                    if (PlayerPrefs.GetInt("Player7") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 7)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Both branches write the tint, so item 8 has only two looks: white (1, 1, 1) when
                // owned and (0.2, 0.2, 0.2) when not, with nothing in between.
                case 8:
                    if (PlayerPrefs.GetInt("Player8") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 8)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // If Player9 is later written as 0 or deleted, the button turns dark on the next
                // frame and gcoinImage appears again.
                case 9:
                    if (PlayerPrefs.GetInt("Player9") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 9)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // The key is the whole string Player10, so Player1 and Player10 are separate
                // entries. Owning item 1 does not affect this button.
                case 10:
                    if (PlayerPrefs.GetInt("Player10") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 10)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // PlayerSet = 11 with Player11 = 0 leaves this button dark at its earlier scale.
                // The selection has no effect until ownership is saved.
                case 11:
                    if (PlayerPrefs.GetInt("Player11") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 11)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Owned but not selected: Player12 = 1 with PlayerSet = 3 gives a white tint,
                // gcoinImage hidden and scale (1, 1, 1).
                case 12:
                    if (PlayerPrefs.GetInt("Player12") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 12)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Each pass looks up the Image and the RectTransform again through GetComponent.
                // No references are kept in fields.
                case 13:
                    if (PlayerPrefs.GetInt("Player13") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 13)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // When playercat is true and btnNum is 14, the bullet switch in the else branch is
                // skipped, so Bullet14 and BulletSet have no effect on this button.
                case 14:
                    if (PlayerPrefs.GetInt("Player14") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 14)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // The selection test uses ==, so PlayerSet values such as 150 or -15 leave this
                // button at scale 1.
                case 15:
                    if (PlayerPrefs.GetInt("Player15") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 15)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // If PlayerSet changes from 16 to 2, this button drops to scale 1 on its next
                // Update, and an owned btnNum 2 button grows on its own Update in the same frame.
                case 16:
                    if (PlayerPrefs.GetInt("Player16") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 16)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // A GacaBtn button with playercat true and btnNum 17 gets both effects:
                // interactable from the money check above, then tint and scale from Player17 here.
                case 17:
                    if (PlayerPrefs.GetInt("Player17") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 17)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Character indexes go up to 31 and bullet indexes stop at 17, so btnNum 18 does
                // something only on the character side.
                case 18:
                    if (PlayerPrefs.GetInt("Player18") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 18)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Trace when not owned: Player19 = 0 sets color (0.2, 0.2, 0.2) and shows
                // gcoinImage. Interactable is not touched here, so this class leaves the button
                // clickable unless GacaBtn disables it.
                case 19:
                    if (PlayerPrefs.GetInt("Player19") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 19)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // PlayerPrefs values persist between sessions, so an item saved as owned shows
                // white on the first frame after the next launch.
                case 20:
                    if (PlayerPrefs.GetInt("Player20") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 20)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // The first Update runs before any click, so the starting look comes from saved
                // values and replaces any tint set in the Inspector.
                case 21:
                    if (PlayerPrefs.GetInt("Player21") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 21)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // An owned frame here writes three things: tint, gcoinImage state and scale. A
                // frame where the item is not owned writes only the tint and gcoinImage.
                case 22:
                    if (PlayerPrefs.GetInt("Player22") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 22)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // After PlayerPrefs.DeleteAll, Player23 and PlayerSet both read 0, so this button
                // turns dark and shows gcoinImage.
                case 23:
                    if (PlayerPrefs.GetInt("Player23") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 23)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Update does not run while this object or component is inactive. The button keeps
                // its last look until it is enabled again.
                case 24:
                    if (PlayerPrefs.GetInt("Player24") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 24)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Money plays no part here. With GacaBtn false, a btnNum 25 button is white when
                // Player25 = 1, even if money is 0.
                case 25:
                    if (PlayerPrefs.GetInt("Player25") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 25)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // If PlayerSet is 26 and no button has btnNum 26, every owned character button
                // stays at scale 1.
                case 26:
                    if (PlayerPrefs.GetInt("Player26") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 26)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Two buttons with btnNum 27 read the same keys and show the same tint and scale.
                // Nothing here checks that btnNum is unique.
                case 27:
                    if (PlayerPrefs.GetInt("Player27") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 27)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Update still runs when Time.timeScale is 0, so this look keeps refreshing while
                // the game is paused.
                case 28:
                    if (PlayerPrefs.GetInt("Player28") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 28)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Owned but not selected, for item 29: Player29 = 1 with PlayerSet = 30 fails the
                // test against 29, so the scale is set to (1, 1, 1).
                case 29:
                    if (PlayerPrefs.GetInt("Player29") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 29)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // With PlayerSet = 30 and items 29 and 30 both owned, the btnNum 30 button is at
                // 1.3 while the btnNum 29 button is at 1.
                case 30:
                    if (PlayerPrefs.GetInt("Player30") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 30)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Highest character index handled. Player31 = 1 with PlayerSet = 31 enlarges this
                // button.
                case 31:
                    if (PlayerPrefs.GetInt("Player31") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("PlayerSet") == 31)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    // Last character case. After it the method returns without entering the bullet
                    // switch.
                    break;
                    
            }

        }
            
        else
        {
            // Bullet path, taken whenever playercat is false, gacha buttons included. It follows
            // the character cases but reads Bullet<n> for ownership and a single BulletSet for
            // selection. A character selection and a bullet selection are therefore stored and
            // shown independently.
            switch(btnNum)
            {
                // btnNum 1 here is a different item from btnNum 1 on the character side. This case
                // reads Bullet1 and BulletSet, never Player1 or PlayerSet.
                case 1:
                    // A button with GacaBtn true, playercat false and btnNum 1 gets both the money
                    // check and this Bullet1 tint. With btnNum 0, such a button skips every case.
                    if (PlayerPrefs.GetInt("Bullet1") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 1)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // BulletSet = 2 with Bullet2 = 1 enlarges this button, and an owned btnNum 1
                // bullet button goes back to scale 1 on its own Update.
                case 2:
                    if (PlayerPrefs.GetInt("Bullet2") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 2)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale =new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Trace: if Bullet3 was never saved, it reads 0 and the button is dark with
                // gcoinImage visible. BulletSet is not read at all in that case.
                case 3:
                    if (PlayerPrefs.GetInt("Bullet3") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 3)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // With Bullet4 = 1, BulletSet = 4 and PlayerSet = 4, only the bullet value
                // matters. PlayerSet is never read on this path.
                case 4:
                    if (PlayerPrefs.GetInt("Bullet4") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 4)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Choosing bullet 5 changes only BulletSet, so the selected character button keeps
                // its 1.3 scale.
                case 5:
                    if (PlayerPrefs.GetInt("Bullet5") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 5)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Trace with Bullet6 = 1 and BulletSet = 6: white, gcoinImage inactive, scale
                // (1.3, 1.3, 1).
                case 6:
                    if (PlayerPrefs.GetInt("Bullet6") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 6)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // BulletSet = 17 does not match 7, because the whole int is compared and not a
                // single digit.
                case 7:
                    if (PlayerPrefs.GetInt("Bullet7") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 7)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Once Bullet8 becomes 1, gcoinImage disappears and the tint turns white in the
                // same Update.
                case 8:
                    if (PlayerPrefs.GetInt("Bullet8") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 8)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Bullet9 and Player9 share a suffix but are different keys. Owning character 9
                // does not make bullet 9 white.
                case 9:
                    if (PlayerPrefs.GetInt("Bullet9") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 9)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Bullet10 is a separate key from Bullet1, so saving Bullet1 = 1 has no effect on
                // this button.
                case 10:
                    if (PlayerPrefs.GetInt("Bullet10") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 10)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // When item 11 is not owned, color channels of 0.2 cut brightness to 20 percent,
                // gcoinImage is shown, and localScale keeps its earlier value.
                case 11:
                    if (PlayerPrefs.GetInt("Bullet11") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 11)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // The scale write replaces the whole localScale vector. Once this item is owned,
                // any scale set on ShopBtn in the Inspector is overwritten with 1 or 1.3.
                case 12:
                    if (PlayerPrefs.GetInt("Bullet12") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 12)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Reads two keys per frame when owned (Bullet13 and BulletSet) and only one when
                // not owned.
                case 13:
                    if (PlayerPrefs.GetInt("Bullet13") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 13)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // If BulletSet moves from 14 to 15, this button goes back to scale 1 and an owned
                // btnNum 15 button grows during the same frame's updates.
                case 14:
                    if (PlayerPrefs.GetInt("Bullet14") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 14)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;
                // If Bullet15 is 1 and gcoinImage was turned on elsewhere, it is switched off
                // again on this frame.
                case 15:
                    if (PlayerPrefs.GetInt("Bullet15") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 15)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Bullet16 saved as 1 persists through PlayerPrefs, so this button starts white on
                // the next run without being saved again.
                case 16:
                    if (PlayerPrefs.GetInt("Bullet16") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 16)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;

                // Highest bullet index handled. Bullet17 = 1 with BulletSet = 17 gives scale 1.3,
                // and with BulletSet = 16 gives scale 1.
                case 17:
                    if (PlayerPrefs.GetInt("Bullet17") == 1)
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(1, 1, 1);
                gcoinImage.SetActive(false);
                        if (PlayerPrefs.GetInt("BulletSet") == 17)
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = checkvector;
                        }
                        else
                        {
                            ShopBtn.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else
                    {
                        ShopBtn.GetComponent<Image>().color = new Color(0.2f,0.2f,0.2f);
                        gcoinImage.SetActive(true);
                    }
                    break;
            }

        }
    }
}
