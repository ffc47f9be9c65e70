/*
 * Runs the special attack that a full energy bar unlocks. A touch on the Especial collider or the
 * S key calls especial. At energy 26 with no special running, especial picks a variant from the
 * saved upgrade flags, backs up HP and game speed, and sets timer. On the next unpaused frame,
 * Update sets begin and ativenergy and drains one energy unit per velocidadeespecial seconds
 * through diminuirsprite. When draining ends, it calls stopespecial, which restores state and
 * kills the remaining aliens. The script also flashes the full bar, fades the dark filter plane
 * and plays the charged sound.
 */
using UnityEngine;

public class Energybarpower : MonoBehaviour {

    public gosmaboss gosmaboss;
    public LindomarMovement LindomarMovement;
    public Alienmovement Alienmovement;
    public Dinoanimation Dinoanimation;
    public Horseanimation Horseanimation;
    public Carneporco Carneporco;
    int index;

    public Texture2D[] alpha;
    public bool begin;
    Color color;
    int hpbackup;
    /// <summary>
    /// True while energy drains. If it turns false while begin is still true, the next unpaused
    /// Update calls stopespecial.
    /// </summary>
    bool ativenergy;
    /// <summary>
    /// Seconds accumulated toward the next drain step. It is compared with velocidadeespecial and
    /// zeroed by diminuirsprite.
    /// </summary>
    float framerate;
    /// <summary>
    /// Accumulator for the full-bar flash. Starting at 5 makes the first flash frame appear at
    /// once.
    /// </summary>
    float framerate2;
    /// <summary>
    /// True from activation in especial until stopespecial, which blocks a second activation.
    /// </summary>
    public bool timer;
    bool filtroappear;
    bool filtrofade;
    public Hitboxdetection Hitboxdetection;
    int dinoup;
    public float gamespeedbackup;
    public bool sound;
    int hammerup;
    int lhamaup;
    public bool invincible;
    int ragecheck;
    int rageup;
    /// <summary>
    /// Seconds per drained energy unit for the active variant.
    /// </summary>
    public float velocidadeespecial;
    public float timerespecial;
    public Thorult Thorult;
    public GameObject thorultexplosion;
    public GameObject horsetap;
    /// <summary>
    /// Active variant: 0 is plain, 1 shows the Dinoanimation object, 2 shows the Horseanimation
    /// object plus a big alien, and 3 shows the Thorult object plus a big alien. The value 999
    /// means none.
    /// </summary>
    public int random;
    public GameObject dino;
    public GameObject coletavelexplosion;
    public GameObject whiteshit;
    public GameObject laser;
    int i;

    public bool bigalien;

    public AudioClip charged;
    public AudioClip stomp;
    public AudioClip tinker;
    // Use this for initialization
    void Start () {
        invincible = false;
        bigalien = false;
        framerate = 5f;
        timerespecial = 0f;
        sound = true;
        // Upgrade flags are read only here, so a later change in PlayerPrefs is seen only when
        // Start runs again.
        dinoup = PlayerPrefs.GetInt("dinoup", 0); 
        hammerup = PlayerPrefs.GetInt("thorhammerup", 0);
        lhamaup = PlayerPrefs.GetInt("lhamaup", 0);
        ragecheck = PlayerPrefs.GetInt("rageup", 0);
        // Starting at -1 makes the first flash step land on tile 1.
        index = -1;
        filtroappear = false;
        random = 999;
        framerate2 = 5f;
        i = 0;
        ativenergy = false;
        timer = false;
        begin = false;
    }

    public void atirarlaser () {

                // The laser spawns ahead of the Horseanimation object and is tagged laser, so
                // Destruirlaser can remove it when the special ends.
                GameObject newshot = (GameObject)Instantiate(laser, new Vector3(Horseanimation.dinoobject.transform.position.x + 88.66f, -652.863f, Horseanimation.dinoobject.transform.position.z + 12), laser.transform.rotation);
                newshot.tag = "laser";
                LindomarMovement.lindomarsprite.audio.PlayOneShot(tinker);
    }

    public void Matartodososaliensdatela(){
        // Kills every object tagged Alien and adds 100 score for each. With none present, nothing
        // changes.
        GameObject[] aliens = GameObject.FindGameObjectsWithTag("Alien");
        foreach (GameObject target in aliens){
            Alienmovement.Mataralien(target, false);
            LindomarMovement.score += 100f;
        }
    }

    public void Destruirtap(){
        // Only the first object found with the Horsetap tag is destroyed.
        GameObject tap = GameObject.FindGameObjectWithTag("Horsetap");
        Destroy (tap);
    }

    public void Destruirlaser(){
        GameObject[] laser = GameObject.FindGameObjectsWithTag("laser");
        foreach (GameObject target in laser) { 
            Destroy (target);
        }
    }

    public void Matarbigalien(){
        GameObject[] alienbig = GameObject.FindGameObjectsWithTag("Alienbig");
        foreach (GameObject target in alienbig){
            Alienmovement.Mataralien(target, false);
            LindomarMovement.score += 100f;
        }
    }

    void TapSelect ()
    {
        // Only touches that began this frame count. The ray has no distance limit, and input is
        // ignored while paused.
        foreach (Touch touch in Input.touches) { 
            if (touch.phase == TouchPhase.Began) {
                Ray ray = Camera.main.ScreenPointToRay(touch.position);
                RaycastHit hit;
                if (LindomarMovement.pause == false && Physics.Raycast (ray, out hit)) { 
                    if (hit.collider.tag == "Especial") { 
                        especial ();
                    }
                }
            } 
        }
    }

    public void diminuirsprite(){
        // Drops energy by one and shows the bar texture for the new level as a single whole tile.
        // Zeroing framerate restarts the wait for the next step.
        Hitboxdetection.energy -= 1;
        SetSpriteAnimation(1,1,1,1,33);
        LindomarMovement.energybarsprite.renderer.material.mainTexture = LindomarMovement.energybartexture[Hitboxdetection.energy];
        LindomarMovement.energybarsprite.renderer.material.SetTexture("_Mask", alpha[0]);
        framerate = 0;
    }

    public void stopespecial(){
        // Reads random before resetting it to 999, so the hammer finish and the speed bonus must
        // stay above that reset. HP returns from hpbackup.
        Hitboxdetection.energy = 0;

            if (bigalien){
                if (random == 3){
                LindomarMovement.lindomarsprite.audio.PlayOneShot(stomp);
                Thorult.thorultobj.SetActive(false);
                Instantiate(thorultexplosion, new Vector3(LindomarMovement.lindomar.x - 1.2f, thorultexplosion.transform.position.y, thorultexplosion.transform.position.z), thorultexplosion.transform.rotation);
                Instantiate(whiteshit, whiteshit.transform.position, whiteshit.transform.rotation);
                // The hammer finish pays 120000 with the rage upgrade and 80000 without it.
                if (ragecheck == 1) {LindomarMovement.score += 120000;}
                    if (ragecheck != 1) {LindomarMovement.score += 80000;}
            }
                Destruirlaser();
                Matarbigalien();
                    Destruirtap();

            bigalien = false;
        }
        ativenergy = false;
        LindomarMovement.HP = hpbackup;
        // Variants 1 and 2 return to the saved speed plus a bonus that grows with the special's
        // length. For example, timerespecial 7 with a 0.016 s frame adds 7 × 0.016 × 1.08 × 2 ≈
        // 0.24. Variants 0 and 3 leave gamespeed unchanged.
        if (random == 1 || random == 2) { LindomarMovement.gamespeed = gamespeedbackup + (Time.deltaTime * 1.08f * timerespecial * 2); }
        random = 999;
        timer = false;
        begin = false;
        filtrofade = true;
        sound = true;
        filtroappear = false;
        // Every remaining Alien is killed and scored, whichever variant ran.
        Matartodososaliensdatela();
        timerespecial = 0;
        invincible = false;
    }

	void especial(){
        if (gosmaboss.pauseboss == false) {
	        // The later checks overwrite the earlier ones, so the hammer upgrade wins over the
	        // lhama upgrade, which wins over the dino upgrade.
	        if (Hitboxdetection.energy == 26 && timer == false) {
            if (dinoup == 1) {random = 1;}
            if (lhamaup == 1) {random = 2;}
            if (hammerup == 1) {random = 3;}
            if (dinoup != 1 && lhamaup != 1 && hammerup != 1) {random = 0;}
            }

	        if (random == 0 && Hitboxdetection.energy == 26 && timer == false){
            if (ragecheck != 1){velocidadeespecial = 0.28f;}
            if (ragecheck == 1){velocidadeespecial = 0.4f;}
            hpbackup = LindomarMovement.HP;
	        // The plain variant raises HP to 90000 for its duration and leaves game speed alone.
	        LindomarMovement.HP = 90000;
	        timer = true;
            begin = false;
            // A framerate of 2 exceeds every drain interval used in variants 0 to 2, so the first
            // energy step happens on the first active frame.
            framerate = 2;
            // Moves the dark filter plane into place before the fade-in starts.
            LindomarMovement.filtro.y = -698.6f;
            LindomarMovement.planefiltropreto.transform.position = LindomarMovement.filtro;
                ativenergy = false;
		    }

	        if (random == 1 && Hitboxdetection.energy == 26 && timer == false){
            Instantiate(coletavelexplosion, new Vector3(LindomarMovement.lindomarsprite.transform.position.x, LindomarMovement.lindomarsprite.transform.position.y + 1,LindomarMovement.lindomarsprite.transform.position.z), LindomarMovement.lindomarsprite.transform.rotation);
            LindomarMovement.lindomarsprite.audio.PlayOneShot(Carneporco.coletavel);
            Dinoanimation.dinoobject.SetActive(true);
                if (ragecheck != 1) {velocidadeespecial = 0.15f;}
                if (ragecheck == 1) {velocidadeespecial = 0.3f;}
            hpbackup = LindomarMovement.HP;
            LindomarMovement.HP = 90000;
                // With loki set, the base speed comes from Hitboxdetection's backup instead of the
                // current gamespeed. Either way, the speed is then multiplied by 4.
                if (Hitboxdetection.loki == false) {gamespeedbackup = LindomarMovement.gamespeed;}
                else {gamespeedbackup = Hitboxdetection.gamespeedbackup;}
		    LindomarMovement.gamespeed = LindomarMovement.gamespeed * 4;
		    timer = true;
            begin = false;
            framerate = 2;
		    LindomarMovement.filtro.y = -698.6f;
		    LindomarMovement.planefiltropreto.transform.position = LindomarMovement.filtro;
            ativenergy = false;
	        }
	        if (random == 2 && Hitboxdetection.energy == 26 && timer == false){
            bigalien = true;
            Instantiate(coletavelexplosion, new Vector3(LindomarMovement.lindomarsprite.transform.position.x, LindomarMovement.lindomarsprite.transform.position.y + 1,LindomarMovement.lindomarsprite.transform.position.z), LindomarMovement.lindomarsprite.transform.rotation);
            // The big alien is built from the normal alien prefab. It is retagged Alienbig so
            // Matarbigalien finds it, given the Alienbigtreme component, and scaled up.
            GameObject newalien = (GameObject)Instantiate(LindomarMovement.Alientesteprefab, new Vector3(-70.9408f, -691.8f, -842.2172f), LindomarMovement.alienspawnpoint.transform.rotation);
            Instantiate(horsetap, horsetap.transform.position, horsetap.transform.rotation);
		    newalien.gameObject.tag = "Alienbig";
		    newalien.gameObject.name = "Alienbigman";
		    newalien.gameObject.AddComponent("Alienbigtreme");
		    newalien.transform.localScale = new Vector3(70f,52f,1f);
            LindomarMovement.lindomarsprite.audio.PlayOneShot(Carneporco.coletavel);
            Horseanimation.dinoobject.SetActive(true);
		    hpbackup = LindomarMovement.HP;
                if (ragecheck != 1) {velocidadeespecial = 0.18f;}
                if (ragecheck == 1) {velocidadeespecial = 0.32f;}
            LindomarMovement.HP = 90000;
                
                if (Hitboxdetection.loki == false) {gamespeedbackup = LindomarMovement.gamespeed;}
                    else {gamespeedbackup = Hitboxdetection.gamespeedbackup;}
                LindomarMovement.gamespeed = LindomarMovement.gamespeed * 4;
		    timer = true;
            begin = false;
            framerate = 2;
		    LindomarMovement.filtro.y = -698.6f;
		    LindomarMovement.planefiltropreto.transform.position = LindomarMovement.filtro;
            ativenergy = false;
	        }
	        if (random == 3 && Hitboxdetection.energy == 26 && timer == false){

                Thorult.thorultobj.SetActive(true);
                Thorult.index = -1;
                // The hammer variant leaves HP unchanged and sets invincible instead. It forces a
                // jump by clearing pular, placing z at -858.9, then setting pular again. Update
                // ends the special once z drops below -859.
                invincible = true;
                LindomarMovement.pular = false;
                LindomarMovement.lindomar.z = -858.9f;
                LindomarMovement.pular = true;
                // A framerate of 6 is already past the 5 s interval, so one energy unit drains at
                // once and then one every 5 s.
                framerate = 6f;
                velocidadeespecial = 5f;
                LindomarMovement.jumpspeed = 250;
                bigalien = true;

                Instantiate(coletavelexplosion, new Vector3(LindomarMovement.lindomarsprite.transform.position.x, LindomarMovement.lindomarsprite.transform.position.y + 1,LindomarMovement.lindomarsprite.transform.position.z), LindomarMovement.lindomarsprite.transform.rotation);
                GameObject newalien = (GameObject)Instantiate(LindomarMovement.Alientesteprefab, new Vector3(LindomarMovement.lindomar.x + 40f, -691.8f, -842.2172f), LindomarMovement.alienspawnpoint.transform.rotation);
		        newalien.gameObject.tag = "Alienbig";
		        newalien.gameObject.name = "Alienbigman";
                newalien.gameObject.AddComponent("Alienbigtreme");
                newalien.transform.localScale = new Vector3(70f,52f,1f);
                LindomarMovement.lindomarsprite.audio.PlayOneShot(Carneporco.coletavel);
                hpbackup = LindomarMovement.HP;
                timer = true;
                gamespeedbackup = LindomarMovement.gamespeed;
            begin = false;
                LindomarMovement.filtro.y = -698.6f;
                LindomarMovement.planefiltropreto.transform.position = LindomarMovement.filtro;
                ativenergy = false;
		    }
        }
    }

    // Update is called once per frame
    void Update () {
        
        // Touch input is checked first, so a tap and the full-bar flash can act in the same frame.
        TapSelect ();

        // While the bar is full and idle, every 0.06 s it shows texture 28 with alpha[1] and steps
        // the flashing tile.
        if (Hitboxdetection.energy > 25 && ativenergy == false && begin == false){
            framerate2 += Time.deltaTime;
            if (framerate2 >= 0.06f){
                LindomarMovement.energybarsprite.renderer.material.mainTexture = LindomarMovement.energybartexture[28];
                LindomarMovement.energybarsprite.renderer.material.SetTexture("_Mask", alpha[1]);
                SetSpriteAnimation(5,2,1,10,33);
                framerate2 = 0f;
            }
        }

        if(Input.GetKeyDown(KeyCode.S) && gosmaboss.pauseboss == false){
	           especial ();
		}

        if(timer){
            // The hammer variant ends on landing. This check comes before the pause test, so it
            // also runs while paused.
            if (LindomarMovement.lindomar.z < -859 && random == 3) {stopespecial();}

        if (LindomarMovement.pause == false) {
            // Counts only unpaused time and feeds the speed bonus in stopespecial.
            timerespecial += Time.deltaTime;
        if (ativenergy == false && begin == true){
            stopespecial();
        }

        if (ativenergy == true && begin == true) {

            framerate += LindomarMovement.deltatime;
            // For example, the plain variant without rage drains every 0.28 s, so the 25 steps
            // from 26 to 1 take about 7 s.
            if (framerate > velocidadeespecial){
            if (Hitboxdetection.energy > 1){
                diminuirsprite();}
            else {ativenergy = false;
                        if (random == 1 || random == 2) { Instantiate(coletavelexplosion, new Vector3(LindomarMovement.lindomarsprite.transform.position.x, LindomarMovement.lindomarsprite.transform.position.y + 1,LindomarMovement.lindomarsprite.transform.position.z), LindomarMovement.lindomarsprite.transform.rotation);
                            Dinoanimation.dinoobject.SetActive(false);
                            Horseanimation.dinoobject.SetActive(false);
                        }
            }

	        }
	    }

        // The first unpaused frame after especial starts draining and the filter fade-in. Because
        // this comes after the checks above, no step drains on the same frame.
        if (begin == false && timer == true) {ativenergy = true; filtrofade = false; filtroappear = true; begin = true;}
        }
	    
	    }
	    
	    if (filtroappear) {

                // For the fade-in, j (shared on LindomarMovement) grows by 0.2 each frame, and the
                // colour is eased toward it until alpha reaches 0.5.
                if (LindomarMovement.planefiltropreto.renderer.material.color.a < 0.5f)
                {
                    LindomarMovement.color = LindomarMovement.planefiltropreto.renderer.material.color;
                    LindomarMovement.color.a = LindomarMovement.j;
                    LindomarMovement.j = LindomarMovement.j + 0.2f;
                    LindomarMovement.planefiltropreto.renderer.material.color = Color.Lerp(LindomarMovement.planefiltropreto.renderer.material.color, LindomarMovement.color, Time.deltaTime);
                } 
            }

        if (filtrofade) {
            // For the fade-out, j drops by 0.1 each frame until alpha reaches 0. j is not reset,
            // so the next fade-in starts from where it stopped.
            if (LindomarMovement.planefiltropreto.renderer.material.color.a > 0) {
                    LindomarMovement.color = LindomarMovement.planefiltropreto.renderer.material.color;
                    LindomarMovement.color.a = LindomarMovement.j;
                    LindomarMovement.j = LindomarMovement.j - 0.1f;
                    LindomarMovement.planefiltropreto.renderer.material.color = Color.Lerp(LindomarMovement.planefiltropreto.renderer.material.color, LindomarMovement.color, Time.deltaTime);
            }
        }

        // At game over, the bar shows the texture for the current energy as a single whole tile.
        if(LindomarMovement.gameover == true){
        SetSpriteAnimation(1,1,1,1,33);
        LindomarMovement.energybarsprite.renderer.material.mainTexture = LindomarMovement.energybartexture[Hitboxdetection.energy];
        }

        // The charged sound plays once per fill; stopespecial sets sound back to true.
        if (Hitboxdetection.energy > 25 && sound == true) {
            LindomarMovement.lindomarsprite.audio.PlayOneShot(charged); sound = false;}
    }

    void SetSpriteAnimation(int colCount,int rowCount,int startFrame,int endFrame,int fps)
    {
        //Update the frame index
        if (begin == false && LindomarMovement.gameover == false) {
            index += 1;
            if (index > 8) {index = 3;}
            index = index%(endFrame-startFrame)+startFrame;}
        else {index = 0;}
        if (LindomarMovement.gameover == true) {index = 0;}
        //Size of every tile
	float sizeX = 1.0f / colCount;
	float sizeY = 1.0f / rowCount;
	Vector2 size = new Vector2(sizeX,sizeY);
        //split into horizontal and vertical index
	int uIndex = index % colCount;
	int vIndex = index / colCount;
	//build offset
	//v coordinate is the bottom of the image in opengl so we need to invert.
	float offsetX = uIndex * size.x;
	// Rows count from the top. In the 5 × 2 sheet, tile 4 gives offset (0.8, 0.5) and tile 6 gives
	// (0.2, 0).
	float offsetY = 1.0f - size.y - vIndex * size.y;
	Vector2 offset = new Vector2 (offsetX, offsetY);
        // The same offset and scale go to _Mask so the alpha mask stays aligned with the tile.
        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
        renderer.material.SetTextureOffset("_Mask", offset);
        renderer.material.SetTextureScale("_Mask", size);
    }
}
