/*
 * Drives the player object through a start countdown, one-finger drag movement, screen-edge
 * clamping, hit handling and the death and respawn cycle. Awake finds UI by name under Canvas and
 * resets shared statics. Each frame, Update lowers starttime from 4.1 toward -1 and powermax
 * toward -1. In OnTriggerEnter2D a collision either removes one hp or, on the last hp, hides the
 * sprite and Invokes playerdies, which freezes time and shows the PlayerDie panel. Update undoes
 * that once AddManager.PlayerRespawn is set, and the next touch resumes time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class PlayerScripts : MonoBehaviour
{
    Touch touch;
    Vector3 thisPosition;
    Vector3 playergo;
    float PlayerGoX;
    float PlayerGoY;
    Vector2 lastTouch;

    public GameObject PlayerDie;
    public GameObject pausePanel;
    public float moveFloat;
    public GameObject normalPanel;

    /// <summary>
    /// True between a drag's Began and Ended touches; Moved touches move the player only while it
    /// is set.
    /// </summary>
    public bool touchON;
    public static bool GameOver;
    bool respawned;
    /// <summary>
    /// Invulnerability timer in seconds of scaled time: hits count only while it is below 0, and
    /// respawn sets it to 3.
    /// </summary>
    public float powermax;
    public static bool GameStart, StartTouch;
    /// <summary>
    /// Awake sets it to 4.1, and Update lowers it until it reaches -1 or less.
    /// </summary>
    public static float starttime;
    public Text timetext;

    public ParticleSystem DieEffect;

    public ParticleSystem StartEffect;



    AudioSource playerAudio;
    public AudioClip dieSound;
    public AudioClip startsound;

    /// <summary>
    /// One flag per countdown stage, so the start sound plays once per stage rather than on every
    /// frame of it.
    /// </summary>
    bool start1, start2, start3, start4;

    void Awake()
    {
        // Find on the Canvas transform matches children by name, so renaming these objects makes
        // the .gameObject access throw.
        PlayerDie = GameObject.Find("Canvas").transform.Find("PlayerDie").gameObject;
        pausePanel = GameObject.Find("Canvas").transform.Find("pauseUI").gameObject;
        normalPanel = GameObject.Find("Canvas").transform.Find("normalUI").gameObject;
        playerAudio = gameObject.AddComponent<AudioSource>();
        timetext = GameObject.Find("startspeed").GetComponent<Text>();

        GameStart = false;
        StartTouch = false;
        starttime = 4.1f;
         ButtonScript.playerDie = false;
        // Parented to the player and given its scale so the effect follows the player; the helper
        // still destroys it after its duration.
        var effectInstance = instantiate(StartEffect, transform.position); effectInstance.transform.SetParent(transform);
        effectInstance.transform.localScale = transform.localScale;

        start1 = true;
        start2 = true;
        start3 = true;
        start4 = true;
    }
    void Update()
    {
        if (starttime > -1f)
        {
            starttime -= Time.deltaTime;
            // During the countdown the player drifts upward at 0.5 units per second.
            transform.position = new Vector3(transform.position.x, (transform.position.y + (Time.deltaTime) * 0.5f), 0);



            // Stages are tested from the lowest up. For example, starttime 2.5 fails <0, <1 and
            // <2, then passes <3 and shows 2. Between 4.1 and 4 no branch matches, so the text
            // stays unchanged.
            if (starttime < 0)
            {
                timetext.text = string.Empty;

            }
            else if (starttime < 1f)
            {
                if (PlayerPrefs.GetInt("startSOUND") == 1)
                {

                    if (start4)
                    {
                        playerAudio.clip = startsound;
                        playerAudio.Play();
                        start4 = false;
                    }
                }

                timetext.text = "GO";
            }
            else if (starttime < 2f)
            {
                if (PlayerPrefs.GetInt("startSOUND") == 1)
                {
                    if (start3)
                    {
                        playerAudio.clip = startsound;
                        playerAudio.Play();
                        start3 = false;
                    }
                }
                timetext.text = " 1 ";
            }
            else if (starttime < 3f)
            {
                if (PlayerPrefs.GetInt("startSOUND") == 1)
                {
                    if (start2)
                    {
                        playerAudio.clip = startsound;
                        playerAudio.Play();
                        start2 = false;
                    }
                }
                timetext.text = " 2 ";
            }
            else if (starttime < 4f)
            {
                if (PlayerPrefs.GetInt("startSOUND") == 1)
                {
                    if (start1)
                    {
                        playerAudio.clip = startsound;
                        playerAudio.Play();
                        start1 = false;
                    }
                }

                timetext.text = " 3 ";
            }

        }


        if (powermax > -1)
        {
            powermax -= Time.deltaTime;
        }


        // Runs only while the death panel is up; hiding the panel here keeps this block from
        // repeating on later frames.
        if (PlayerDie.activeSelf == true && AddManager.PlayerRespawn == true)
        {
            respawned = true;
            PlayerDie.SetActive(false);
            normalPanel.SetActive(true);
            GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            transform.position = new Vector3(0, -3.6f, 0);
            powermax = 3f;
        }

        // Captured before the touch below clears respawned, so the touch that resumes play is not
        // also taken as the start of a drag.
        bool resumeTouch = respawned;
        if (Input.touchCount > 0 && respawned == true)
        {
            Time.timeScale = 1;
            ButtonScript.playerDie = false;
            respawned = false;
            AddManager.PlayerRespawn = false;
        }

        if (GameStart == true && Input.touchCount > 0)
        {
            Time.timeScale = 1;
            GameStart = false;
            StartTouch = true;
        }


        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {

                if (resumeTouch == true) { }
                else
                {
                    lastTouch = Input.GetTouch(0).position;
                    lastTouch = Camera.main.ScreenToWorldPoint(lastTouch);
                    touchON = true;
                }
            }
        }


        if (Input.touchCount == 1 && touchON == true)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (pausePanel.activeSelf == false && PlayerDie.activeSelf == false)
                {
                    // Touches over UI elements do not move the player.
                    if (!EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                    {
                        thisPosition = transform.position;
                        touch = Input.GetTouch(0);
                        Vector2 touchMoved = Camera.main.ScreenToWorldPoint(touch.position);
                        // Movement is the world-space change since the last touch point, so the
                        // player keeps its offset from the finger instead of jumping to it.
                        Vector2 dist = touchMoved - lastTouch;
                        lastTouch = touchMoved;
                        transform.position = new Vector2((thisPosition.x + dist.x), (thisPosition.y + dist.y));
                    }
                }
            }
        }

        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                touchON = false;
            }
        }


        WeaponScripts w = GetComponent<WeaponScripts>();

        if (w != null)
        {
            // Attack is called while one finger is down or while the countdown is still above 0.
            if (Input.touchCount == 1 || starttime > 0)
                w.Attack(false);
        }



        Transform cam = Camera.main.transform;
        // Depth from the camera to the player, so the viewport corners map to world points at the
        // player's depth; the player is then clamped inside that rectangle.
        float distance = (transform.position - cam.position).z;

        float leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).x;
        float rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, distance)).x;
        float bottomBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).y;
        float topBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, distance)).y;

        transform.position = new Vector3(Mathf.Clamp(transform.position.x, leftBorder, rightBorder), Mathf.Clamp(transform.position.y, bottomBorder, topBorder), transform.position.z);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        bool isHit = false;
        EnemiesScripts enemy = collision.gameObject.GetComponent<EnemiesScripts>();

        if (enemy != null)
        {
            HealthScripts enemyHealth = enemy.GetComponent<HealthScripts>();

            if (enemyHealth != null)
            {
                // The enemy is passed its own current hp as the damage amount.
                enemyHealth.Damage(enemyHealth.hp);
            }

            isHit = true;
        }

        if (collision.gameObject.tag.Equals("Enemies") || collision.gameObject.tag.Equals("Mapobj"))
        {
            isHit = true;
        }
        if (collision.gameObject.tag.Equals("enemyShot") )
        {
            isHit = true;
        }

        // Update consumes this flag on the next frame that has a touch, setting timeScale to 1 and
        // StartTouch to true.
        if (collision.gameObject.tag.Equals("GameStart"))
        {
            GameStart = true;
        }

        // Hits are ignored during invulnerability and once the death sequence has begun.
        if (isHit == true && powermax < 0 && !ButtonScript.playerDie)
        {
            HealthScripts health = GetComponent<HealthScripts>();


            // Only the last hp leads to death; GameOver is set only when
            // AddManager.GameOverAddtimer has reached 300.
            if (health.hp == 1)
            {
                if (AddManager.GameOverAddtimer >= 300f)
                {
                    GameOver = true;
                }

                ButtonScript.playerDie = true;
                GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);


                if (PlayerPrefs.GetInt("startSOUND") == 1)
                {

                    playerAudio.clip = dieSound;
                    playerAudio.Play();

                }
                instantiate(DieEffect, transform.position);
                // Invoke waits 1 second of scaled time, so the die effect and sound play before
                // time freezes.
                Invoke("playerdies", 1f);
                AddManager.gameplay++;
            }
            else if (health != null)
            {
                health.Damage(1);
            }
        }
    }

    private ParticleSystem instantiate(ParticleSystem prefab, Vector3 position)
    {
        var effectInstance = Instantiate(prefab, position, Quaternion.identity);
        Destroy(effectInstance.gameObject, effectInstance.main.duration);

        return effectInstance;
    }

    /// <summary>
    /// The respawn block in Update reverses these three steps.
    /// </summary>
    void playerdies()
    {
        Time.timeScale = 0;
        PlayerDie.SetActive(true);
        normalPanel.SetActive(false);


    }
}
