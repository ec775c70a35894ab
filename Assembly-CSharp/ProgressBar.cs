/*
 * Draws the Bar texture each GUI pass at y=100, with a width that is the
 * remaining_width/total_width share of the screen width.
 */
using UnityEngine;
using System;

[Serializable]
public class ProgressBar : MonoBehaviour {
	
	public Texture2D Bar;      
	public float total_width;
	public float remaining_width;
	
	public ProgressBar():base () {
		total_width = 100;
		remaining_width = 100;
	}
	
	// Use this for initialization
	public virtual void Start () {
	
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		
	}
	
	public virtual void OnGUI () {
		 // With both widths at 100 the bar spans the screen, and 50 gives half. The height uses
		 // integer division by 40.
		 GUI.DrawTexture( new Rect(0, 100, (Screen.width*remaining_width)/total_width ,(Screen.height/40)), Bar );
	}
}
