/*
 * Tracks a tank's health and scales a red bar to the fraction left each frame. When health reaches
 * zero it plays a destruction sound once, shows fire, destroys the cannon object and schedules the
 * tank's own removal after seven seconds. The static enemydead flag is reset on Awake and set at
 * death.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TankHealth : MonoBehaviour
{
    public float Cur_Health;
    public float MaxHealth = 1f;

    public GameObject Redbar;
    public float MaximumEnemyDamage,cal_Health;
    /// <summary>
    /// Static, so it is shared by every TankHealth instance.
    /// </summary>
    public static bool enemydead = false;
    public bool tankDestroy,blast;
    public GameObject Fire;
    private AudioSource audioSource;
    public AudioClip tankDestroySound;
    bool soundPlay;
    public GameObject canonshoot;

    private void Awake()
    {
        enemydead = false;
        tankDestroy = false;
        blast = false;
        Cur_Health = MaxHealth;
    }
 
    void Start()
    {
        Cur_Health = MaxHealth;
        Fire.SetActive(false);
        audioSource = GetComponent<AudioSource>();
        soundPlay = false;
    }
    void Update()
    {
        if(Cur_Health >= 0)
        {
            // For example, Cur_Health 0.25 with MaxHealth 1 gives an x-scale of 0.25.
            cal_Health = Cur_Health / MaxHealth;
            SetHealthBar(cal_Health);
        }

        // Clamps negative health so the bar settles at zero width.
        if (Cur_Health <= 0)
        {
            Cur_Health = 0;
        }

        if(Cur_Health <= 0)
        {
            // The blast flag lets the sound play only once.
            if (!blast)
            {
                blast = true;
                audioSource.PlayOneShot(tankDestroySound,3f);
                soundPlay = true;
                
            }
               

            if (blast == true)
            {
                enemydead = true;
                Destroy(canonshoot);
                Destroy(gameObject, 7f);
                Invoke("DestroyTank", 0.5f);
                Fire.SetActive(true);
            }
        }

    }

    void DestroyTank()
    {
        CancelInvoke();
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.5f);
        Fire.SetActive(true);        
    }

    public void SetHealthBar(float Myhealth)
    {
        // Only the x scale changes; y and z keep their current values.
        Redbar.transform.localScale = new Vector3(Myhealth, Redbar.transform.localScale.y, Redbar.transform.localScale.z);
    } 
}
