/*
 * Drives a level-select screen in which locked levels are hidden and clicking an unlocked one
 * loads its scene. Each frame, Update reads the integer PlayerPrefs flags "sahne2" to "sahne15"
 * and shows a level's object only when its flag is 1, also hiding that level's kilit object. On a
 * left click it raycasts from the main camera and matches the hit object's name against
 * "levelNopen". A match sets goster so OnGUI covers the screen with the loading texture, then
 * starts a coroutine that plays the click sound, waits for it to end and loads "sceneN". OnGUI
 * also draws a button that returns to "mainMenu".
 */
using UnityEngine;
using System.Collections;

public class levelMenuScript : MonoBehaviour {
	 /// <summary>
	 /// Filled by Physics.Raycast through its out parameter on each click and read straight
	 /// afterwards in the same frame.
	 /// </summary>
	 public RaycastHit hit;	
	 /// <summary>
	 /// Objects for levels 2 to 15, whose renderers Update switches on or off every frame from
	 /// their PlayerPrefs flag; level 1 has no object here and is always clickable.
	 /// </summary>
	 public GameObject  level2object;	
	 public GameObject   level3object;	
	 public GameObject  level4object;	
	 public GameObject   level5object;	
	 public GameObject level6object;	
	 public GameObject   level7object;	
	 public GameObject  level8object;	
	 public GameObject   level9object;	
	 public GameObject   level10object;	
	public GameObject   level11object;
    public GameObject level12object;
    public GameObject level13object;
    public GameObject level14object;
    public GameObject level15object;
	 /// <summary>
	 /// The kilit objects for levels 2 to 15 are only ever hidden by this script, never shown
	 /// again, so one stays hidden once its flag has read 1.
	 /// </summary>
	 public GameObject kilit2;
	public GameObject kilit3;
	public GameObject kilit4;
	public GameObject kilit5;
	public GameObject kilit6;
	public GameObject kilit7;
	public GameObject kilit8;
	public GameObject kilit9;
	public GameObject kilit10;
    public GameObject kilit11;
    public GameObject kilit12;
    public GameObject kilit13;
    public GameObject kilit14;
    public GameObject kilit15;
    public AudioClip click;


	/// <summary>
	/// Set on a level click and never cleared here, so the loading texture stays up until the new
	/// scene replaces this one.
	/// </summary>
	public bool goster = false;
	public Texture loadingTexture;
	public GUIStyle estyle;


      void Update () {
		
		// GetInt returns 0 for a key that was never saved, so a level without a stored flag keeps
		// its object hidden.
		if(PlayerPrefs.GetInt("sahne2")== 1){
						level2object.renderer.enabled=true;
			kilit2.renderer.enabled=false;
				}
		else 
			level2object.renderer.enabled=false;

if(PlayerPrefs.GetInt("sahne3")== 1){
						level3object.renderer.enabled=true;
			kilit3.renderer.enabled=false;
						
				}
			else 
			level3object.renderer.enabled=false;
			
			if(PlayerPrefs.GetInt("sahne4")== 1){
						level4object.renderer.enabled=true;
			kilit4.renderer.enabled=false;
				}
					else 
			level4object.renderer.enabled=false;

if(PlayerPrefs.GetInt("sahne5")== 1){
						level5object.renderer.enabled=true;
			kilit5.renderer.enabled=false;
				}
			else 
			level5object.renderer.enabled=false;

if(PlayerPrefs.GetInt("sahne6")== 1){
						level6object.renderer.enabled=true;
			kilit6.renderer.enabled=false;
				}
			else 
			level6object.renderer.enabled=false;

if(PlayerPrefs.GetInt("sahne7")== 1){
						level7object.renderer.enabled=true;
			kilit7.renderer.enabled=false;
				}
else 
			level7object.renderer.enabled=false;
if(PlayerPrefs.GetInt("sahne8")== 1){
						level8object.renderer.enabled=true;
			kilit8.renderer.enabled=false;
				}
			else 
			level8object.renderer.enabled=false;

if(PlayerPrefs.GetInt("sahne9")== 1){
						level9object.renderer.enabled=true;
			kilit9.renderer.enabled=false;
				}
			else 
			level9object.renderer.enabled=false;
			
if(PlayerPrefs.GetInt("sahne10")== 1){
						level10object.renderer.enabled=true;
			kilit10.renderer.enabled=false;
				}
			else 
			level10object.renderer.enabled=false;
			
	
	if(PlayerPrefs.GetInt("sahne11")== 1){
						level11object.renderer.enabled=true;
			kilit11.renderer.enabled=false;
				}
			else 
			level11object.renderer.enabled=false;
	
	if(PlayerPrefs.GetInt("sahne12")== 1){
						level12object.renderer.enabled=true;
			kilit12.renderer.enabled=false;
				}
			else 
			level12object.renderer.enabled=false;
			
	
	if(PlayerPrefs.GetInt("sahne13")== 1){
						level13object.renderer.enabled=true;
			kilit13.renderer.enabled=false;
				}
			else 
			level13object.renderer.enabled=false;
			
			if(PlayerPrefs.GetInt("sahne14")== 1){
						level14object.renderer.enabled=true;
			kilit14.renderer.enabled=false;
				}
			else 
			level14object.renderer.enabled=false;
			
			
			if(PlayerPrefs.GetInt("sahne15")== 1){
						level15object.renderer.enabled=true;
			kilit15.renderer.enabled=false;
				}
			else 
			level15object.renderer.enabled=false;
			
			
			
    
        
        // GetMouseButtonDown is true only in the frame the button goes down, so holding the button
        // starts just one raycast.
        if(Input.GetMouseButtonDown(0)) {

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
          
        // Raycast if it hits anything
        if (Physics.Raycast(ray,out hit, 100)) {


// Names must match exactly, including case; since the hit object has one name, at most one branch
// runs per click.
if (hit.collider.gameObject.name == "level1open") {
		goster = true;			
		StartCoroutine(calbekle());
		}
		if (hit.collider.gameObject.name=="level2open") {
		goster = true;			
		StartCoroutine(calbekle2());
		}
if (hit.collider.gameObject.name=="level3open") {
		goster = true;			
		StartCoroutine(calbekle3());
		}
if (hit.collider.gameObject.name=="level4open") {
		goster = true;			
		StartCoroutine(calbekle4());
		}
if (hit.collider.gameObject.name=="level5open") {
		goster = true;			
		StartCoroutine(calbekle5());
		}
if (hit.collider.gameObject.name=="level6open") {
		goster = true;			
		StartCoroutine(calbekle6());
		}
if (hit.collider.gameObject.name=="level7open") {
		goster = true;			
		StartCoroutine(calbekle7());
		}
if (hit.collider.gameObject.name=="level8open") {
		goster = true;			
		StartCoroutine(calbekle8());
		}
if (hit.collider.gameObject.name=="level9open") {
		goster = true;			
		StartCoroutine(calbekle9());
		}
if (hit.collider.gameObject.name=="level10open") {
		goster = true;			
		StartCoroutine(calbekle10());
		}
// Levels 11 to 15 share one check that builds the name; for example level 12 gives "level12open"
// and calls calbekle(12), which loads "scene12".
for (int level = 11; level <= 15; level++)
if (hit.collider.gameObject.name=="level"+level+"open") {
		goster = true;			
		StartCoroutine(calbekle(level));
		}
 }}
	}   
	
	
	
	
	
	
	/// <summary>
	/// The wait uses click.length so the clip can play through before the load; this needs an
	/// AudioSource on this object and a click clip assigned.
	/// </summary>
	IEnumerator calbekle(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene1");
				}
	IEnumerator calbekle2(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene2");
				}
			IEnumerator calbekle3(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene3");
				}
			IEnumerator calbekle4(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene4");
				}
	IEnumerator calbekle5(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene5");
				}
	IEnumerator calbekle6(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene6");
				}
		IEnumerator calbekle7(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene7");
				}
IEnumerator calbekle8(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene8");
				}
		IEnumerator calbekle9(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene9");
				}
		IEnumerator calbekle10(){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene10");
				
				}
		/// <summary>
		/// Same steps as the numbered versions, with the scene name built from the argument, so
		/// calbekle(13) loads "scene13".
		/// </summary>
		IEnumerator calbekle(int level){
			audio.PlayOneShot(click);
			yield return new WaitForSeconds(click.length);
				Application.LoadLevel("scene"+level);
				}

void  OnGUI (){
	// Scales a 480 by 320 layout to the real screen; on 960 by 640 both factors are 2, so the
	// button's rect (400,50,32,32) is drawn at (800,100) with a size of 64.
	GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 480.0f, Screen.height / 320.0f, 1)); 
	// The label is empty, so estyle gives the button its look; a click loads "mainMenu" at once,
	// without the click sound.
	if ( GUI.Button(new Rect(400,50,32,32),"",estyle))
	Application.LoadLevel("mainMenu");
	// Drawn after the button, so once goster is set the texture covers the whole 480 by 320 area,
	// the button included.
	if(goster)
		GUI.DrawTexture (new Rect(0,0,480,320), loadingTexture);
	
	
    }





}
