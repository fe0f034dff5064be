/*
 * Runs the shop screen for seventeen bullet types. Each BulletNOn handler first checks a
 * PlayerPrefs ownership key. An owned bullet is equipped by writing its number to "BulletSet". An
 * unowned one triggers a purchase request: product code 100+N goes to the inappadd component on
 * inappmanager, and the handler then reads the static PlayerList.GcoinBuyobj and GcoinBuyobjNum
 * flags. When those report a purchase of that same code, it spawns a particle effect at the shop
 * button and records ownership. The flags are read right after the request call, so a purchase
 * only counts if they are already set when that call returns.
 */
using UnityEngine;

public class BulletList : MonoBehaviour {
	/// <summary>
	/// Particle prefab cloned at the shop button whenever a purchase is confirmed; each clone
	/// removes itself through the instantiate helper below.
	/// </summary>
	public ParticleSystem GranBuyEff;

	/* 상품ID */
	public const string playerobject = "playerobject";
	/* 인앱 스크립트 */
	public GameObject inappmanager;

    /// <summary>
    /// Handler for bullet 1. For example, a player with Bullet1 == 1 just gets BulletSet = 1;
    /// anyone else causes a request for code 101. Bullet2On to Bullet17On repeat this shape with
    /// key BulletN and code 100+N.
    /// </summary>
    public void Bullet1On() {
		// GetInt returns 0 for a key that was never written, so on a fresh install every bullet
		// takes the purchase branch.
		if (PlayerPrefs.GetInt ("Bullet1") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 1);
		} else {
			// Every handler passes the same product string, playerobject, and differs only in the
			// numeric code, here 101 = 100 + bullet number.
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject,101);
			// Requiring both the flag and the matching code means a success flag left over from
			// another item (say GcoinBuyobjNum 105) does not unlock this bullet.
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 101) {
				// The ShopButtonOnOff component must sit on this same GameObject, since its
				// ShopBtn supplies the effect's position.
				instantiate(GranBuyEff, this.GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
				// Only ownership is recorded here; BulletSet is left unchanged, so the bullet is
				// equipped by a later click that takes the owned branch.
				PlayerPrefs.SetInt ("Bullet1", 1);
			}
			// The flag is cleared whether or not the codes matched, so a single success is
			// consumed by at most one handler call.
			PlayerList.GcoinBuyobj = false;
		}
    }

    public void Bullet2On() {
		if (PlayerPrefs.GetInt ("Bullet2") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 2);
		} else {
			// Same pattern with code 102; the other handlers keep code = 100 + N, and that mapping
			// must stay in step with whatever sets GcoinBuyobjNum.
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject,102);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 102) {
				instantiate(GranBuyEff, this.GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet2", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
    }

    public void Bullet3On() {
		if (PlayerPrefs.GetInt ("Bullet3") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 3);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject,103);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 103) {
				instantiate(GranBuyEff, this.GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet3", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
    }

    public void Bullet4On() {
		if (PlayerPrefs.GetInt ("Bullet4") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 4);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject,104);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 104) {
				instantiate(GranBuyEff, this.GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet4", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
    }

    public void Bullet5On() {
		if (PlayerPrefs.GetInt ("Bullet5") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 5);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject,105);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 105) {
				instantiate(GranBuyEff, this.GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet5", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
	}

    public void Bullet6On() {
		if (PlayerPrefs.GetInt ("Bullet6") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 6);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject,106);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 106) {
				instantiate(GranBuyEff, this.GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet6", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
    }

    public void Bullet7On() {
		if (PlayerPrefs.GetInt ("Bullet7") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 7);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject,107);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 107) {
				instantiate(GranBuyEff, this.GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet7", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
    }

    public void Bullet8On() {
		if (PlayerPrefs.GetInt ("Bullet8") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 8);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject,108);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 108) {
				instantiate(GranBuyEff, this.GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet8", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
    }

    public void Bullet9On() {
		if (PlayerPrefs.GetInt ("Bullet9") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 9);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject,109);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 109) {
				instantiate(GranBuyEff, this.GetComponent<ShopButtonOnOff>().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet9", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
    }

    public void Bullet10On() {
		if (PlayerPrefs.GetInt ("Bullet10") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 10);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject, 110);
			// Bullets 10 to 17 carry codes 110 to 117, so the codes stay unique across all
			// seventeen handlers.
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 110) {
				instantiate (GranBuyEff, this.GetComponent<ShopButtonOnOff> ().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet10", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
	}

	public void Bullet11On() {
		if (PlayerPrefs.GetInt ("Bullet11") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 11);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject, 111);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 111) {
				instantiate (GranBuyEff, this.GetComponent<ShopButtonOnOff> ().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet11", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
	}

	public void Bullet12On() {
		if (PlayerPrefs.GetInt ("Bullet12") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 12);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject, 112);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 112) {
				instantiate (GranBuyEff, this.GetComponent<ShopButtonOnOff> ().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet12", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
	}

	public void Bullet13On() {
		if (PlayerPrefs.GetInt ("Bullet13") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 13);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject, 113);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 113) {
				instantiate (GranBuyEff, this.GetComponent<ShopButtonOnOff> ().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet13", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
	}

	public void Bullet14On() {
		if (PlayerPrefs.GetInt ("Bullet14") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 14);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject, 114);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 114) {
				instantiate (GranBuyEff, this.GetComponent<ShopButtonOnOff> ().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet14", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
	}

	public void Bullet15On() {
		if (PlayerPrefs.GetInt ("Bullet15") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 15);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject, 115);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 115) {
				instantiate (GranBuyEff, this.GetComponent<ShopButtonOnOff> ().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet15", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
	}

	public void Bullet16On() {
		if (PlayerPrefs.GetInt ("Bullet16") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 16);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject, 116);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 116) {
				instantiate (GranBuyEff, this.GetComponent<ShopButtonOnOff> ().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet16", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
	}

	public void Bullet17On() {
		if (PlayerPrefs.GetInt ("Bullet17") == 1) {
			PlayerPrefs.SetInt ("BulletSet", 17);
		} else {
			inappmanager.GetComponent<inappadd> ().addBuyproductID (playerobject, 117);
			if (PlayerList.GcoinBuyobj && PlayerList.GcoinBuyobjNum == 117) {
				instantiate (GranBuyEff, this.GetComponent<ShopButtonOnOff> ().ShopBtn.transform.position);
				PlayerPrefs.SetInt ("Bullet17", 1);
			}
			PlayerList.GcoinBuyobj = false;
		}
	}

    /// <summary>
    /// Clones the prefab unrotated at the given world position and schedules its removal.
    /// </summary>
    private ParticleSystem instantiate(ParticleSystem prefab, Vector3 position)
    {
		ParticleSystem newParticleSystem = Instantiate(prefab, position, Quaternion.identity);
		// The delayed Destroy takes the whole clone GameObject away once main.duration seconds
		// have passed; with a duration of 2 it disappears 2 seconds after spawning, so repeated
		// purchases leave no particle objects behind.
		Destroy(newParticleSystem.gameObject, newParticleSystem.main.duration);
		return newParticleSystem;
	}
}
