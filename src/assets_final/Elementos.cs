/*
 * Scrolls one decorative element leftward with the game speed and recycles it. When
 * LindomarMovement.timer reaches the next threshold and the element has passed x -200, it picks
 * one of eleven sprites at random. It then respawns at the right, keeps its distance from
 * Plataforma's obstacle, and applies a per-sprite scale and z. Position and scale are written to
 * the transform on every unpaused frame.
 */
using UnityEngine;
using System;

public class Elementos : MonoBehaviour {
    public LindomarMovement LindomarMovement;
    public Plataforma Plataforma;
    public Hitboxdetection Hitboxdetection;
    /// <summary>
    /// The element's working position. Only x moves here; y is fixed in Start, and z is set in
    /// Start and again for each sprite.
    /// </summary>
    public Vector3 elementos;

    float timer;
    /// <summary>
    /// The next LindomarMovement.timer value that allows a respawn. It starts at 6 and rises by 1
    /// with each spawn.
    /// </summary>
    int elementostimer;
    int random;
    int randomel;

    public bool elementonatela;
    public Texture2D[] elementosprite;
    public Texture2D[] alpha;
    Vector3 elementoscale;

	// Use this for initialization
	void Start () {
        elementostimer = 6;
        elementos.y = -697;
        elementos.z = -848;
        timer = 0;
        random = 0;
        randomel = 0;
        elementoscale.x = 1f;
        elementoscale.y = 1f;
        elementoscale.z = 1f;
        elementonatela = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (LindomarMovement.pause == false) {
            // Moves left until the element passes -210, then parks there until it respawns.
            if (elementos.x > -210) { elementos.x -= LindomarMovement.gamespeed * LindomarMovement.deltatime;}
            // A respawn needs both the timer threshold and the previous element to be left of
            // -200.
            if (LindomarMovement.timer >= elementostimer && LindomarMovement.pause == false && elementos.x < -200) {

                    elementostimer += 1;
                    // random is always 2 here, so the spawn branch below runs every time the outer
                    // condition holds.
                    random = 2;

                    if (random == 2) {
                        // The integer Range excludes its upper bound, so randomel is 0 to 10. That
                        // matches the eleven cases below, and both texture arrays need eleven
                        // entries.
                        randomel = UnityEngine.Random.Range(0, 11);
                        gameObject.renderer.material.mainTexture = elementosprite[randomel];
                        renderer.material.SetTexture("_Mask", alpha[randomel]);
                        elementos.x = 160;
                        // Keeps 40 units from the obstacle. With the obstacle at 150, the gap is
                        // 10, so the element moves to 240. With the obstacle at 190, the gap is
                        // 30, so it also moves. The new spot is not rechecked.
                        if (elementos.x >= Plataforma.obstaculos.x && elementos.x - Plataforma.obstaculos.x < 40) {elementos.x = 240;}
                        if (Plataforma.obstaculos.x > elementos.x && Plataforma.obstaculos.x - elementos.x < 40) {elementos.x = 240;}
                        // Each sprite gets its own x and z scale and its own z position. The y
                        // scale stays at 1.
                        if (randomel == 0) {elementoscale.x = 4.5f; elementoscale.z = 2.7f; elementos.z = -848.4982f; elementonatela = true;}
                        if (randomel == 1) {elementoscale.x = 4.0f; elementoscale.z = 1.5f; elementos.z = -842f; elementonatela = true;}
                        if (randomel == 2) {elementoscale.x = 4.9f; elementoscale.z = 2f; elementos.z = -842f; elementonatela = true;}
                        if (randomel == 3) {elementoscale.x = 4.0f; elementoscale.z = 4f; elementos.z = -839.7f; elementonatela = true;}
                        if (randomel == 4) {elementoscale.x = 8.0f; elementoscale.z = 8f; elementos.z = -823.9427f; elementonatela = true;}
						if (randomel == 5) {elementoscale.x = 5.5f; elementoscale.z = 4f; elementos.z = -830; elementonatela = true;}
						if (randomel == 6) {elementoscale.x = 5.5f; elementoscale.z = 4f; elementos.z = -830; elementonatela = true;}
						if (randomel == 7) {elementoscale.x = 4.8f; elementoscale.z = 4.5f; elementos.z = -841.4742f; elementonatela = true;}
						if (randomel == 8) {elementoscale.x = 2.930306f; elementoscale.z = 2.013828f; elementos.z = -845.5426f; elementonatela = true;}
						if (randomel == 9) {elementoscale.x = 4f; elementoscale.z = 5f; elementos.z = -830.8019f; elementonatela = true;}
						if (randomel == 10) {elementoscale.x = 4.266694f; elementoscale.z = 2.616341f; elementos.z = -837.7054f; elementonatela = true;}
                }  
            }
            transform.position = elementos;
            transform.localScale = elementoscale;
		}
	}
}
