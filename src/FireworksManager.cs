/*
 * Spawns fireworks while enabled. StartFireworks and StopFireworks only toggle a flag; Update, at
 * random gaps, places a firework prefab and a particle burst at a random point in the upper half
 * of the screen and plays a sound.
 */
using UnityEngine;


public class FireworksManager : Singleton<FireworksManager> 
{
    bool isPlaying = false;
	GameObject container;
	float timer = 0;
	float nextInterval = 0;

    void Start()
	{
        container = GameObject.Find(Strings.StringTable.yn());
    }

    public void StartFireworks()
    {
        isPlaying = true;
    }

    public void StopFireworks()
    {
        isPlaying = false;
    }

    void Update ()
    {
        if (!isPlaying) 
        {
            return;
        }

        timer += Time.deltaTime;
        if (timer > nextInterval)
        {
            // Each burst restarts the timer and draws the next gap between 0.1 and 0.76 seconds.
            timer = 0;
            nextInterval = Random.Range( 0.1f, 0.76f);
            // Integer Random.Range excludes its max, so x runs from 0 to width minus 1 and y from
            // half the height upward. Depth 5 is used for the conversion, then z is set to 8.
            Vector3 pos = Camera.main.ScreenToWorldPoint( new Vector3 ( 
                Random.Range(0, Screen.width), 
                Random.Range(Screen.height/2, Screen.height),
                5) );
            pos.z = 8;
             
            GameObject go = Singleton<ResourceManager>.Instance.InstantiateByName(Strings.StringTable.lz(), pos, container);
            go.transform.localScale = new Vector3(0.5f, 0.5f, 1);
            
            GameObject particle = Singleton<ResourceManager>.Instance.InstantiateByName(Strings.StringTable.Mx(), pos, container);
            ParticleSystem ps = particle.GetComponent<ParticleSystem>();
            // Emits 20 particles in one burst.
            ps.Emit( 20 );
            
            Singleton<AudioManager>.Instance.PlayClip(Strings.StringTable.fh(), 0,  Random.Range(1.5f, 2.5f), 0.5f);
        }
    }
}
