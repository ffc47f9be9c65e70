/*
 * Keeps a smoke emitter at LindomarMovement.estatua.x, at fixed y and z. It emits only while
 * Hitboxdetection.estatuanova is true and estatua.x > -210. Particle x velocity is -(gamespeed +
 * 6) with z 10. While estatuanova is set, the first colorAnimation key takes a preset color chosen
 * by randomestatua 0–4, with alpha 0.
 */
using UnityEngine;

public class particlespeed : MonoBehaviour 
{

public LindomarMovement LindomarMovement;
public Hitboxdetection Hitboxdetection;

public ParticleEmitter smoke;
public ParticleAnimator smokecolor;
private Vector3 speed;
private Vector3 pos;
private Color[] m_Color;

	// Use this for initialization
	void Start () 
	{
	speed.y = 0;
	speed.z = 10;
	
	pos.y = -670.8026f;
	pos.z = -855.6501f;
	
	// m_Color is written back to colorAnimation at the end of every Update, so edits to it take
	// effect there.
	m_Color = smokecolor.colorAnimation;
			
			m_Color[0].r = 0;
			m_Color[0].g = 0;
			m_Color[0].b = 0;
			m_Color[0].a = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Hitboxdetection.estatuanova == true && LindomarMovement.estatua.x > -210f)
		{
			smoke.emit = true;
		}
		
		else
		{
			smoke.emit = false;
		}
		
		pos.x = LindomarMovement.estatua.x;

		
		transform.position = pos;
		
		// speed is applied before it is recomputed, so the emitter uses the previous frame's
		// gamespeed.
		smoke.localVelocity = speed;
		speed.x = -LindomarMovement.gamespeed - 6;
		
		if(Hitboxdetection.estatuanova == true)
		{
			smokecolor = smoke.GetComponent<ParticleAnimator>();
		
			if(LindomarMovement.randomestatua == 0)
			{
				m_Color[0].r = 1;
				m_Color[0].g = 0.62352943f;
				m_Color[0].b = 0.21960784f;
				m_Color[0].a = 0;
			}
		
			if(LindomarMovement.randomestatua == 1)
			{
				m_Color[0].r = 0.8745098f;
				m_Color[0].g = 0.007843138f;
				m_Color[0].b = 0.007843138f;
				m_Color[0].a = 0;
			}
		
			if(LindomarMovement.randomestatua == 2)
			{
				m_Color[0].r = 0.105882354f;
				m_Color[0].g = 0.85882354f;
				m_Color[0].b = 0.1764706f;
				m_Color[0].a = 0;
			}
		
			if(LindomarMovement.randomestatua == 3)
			{
				m_Color[0].r = 0.14117648f;
				m_Color[0].g = 0.52156866f;
				m_Color[0].b = 0.9647059f;
				m_Color[0].a = 0;
			}
		
			if(LindomarMovement.randomestatua == 4)
			{
				m_Color[0].r = 0.9490196f;
				m_Color[0].g = 0.9490196f;
				m_Color[0].b = 0.9490196f;
				m_Color[0].a = 0;
			}
		}
		
		smokecolor.colorAnimation = m_Color;
		
	}
}
