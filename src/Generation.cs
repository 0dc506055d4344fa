/*
 * Builds a forward track of obstacle segments in a Unity touch game, placing each one 3 units
 * further along z than the one before, and runs the lose-and-restart flow through interstitial
 * ads. Every frame, Update moves every template object to the next free z, held in distPlayer. For
 * each touch that ends while SwipeManager reports an upward swipe, it adds to a swipe count. From
 * the twelfth swipe on, it draws a random number whose range and set of templates grow with
 * GameManager.scoreCount, clones the chosen template, and advances distPlayer. Awake caches a
 * Chartboost interstitial and starts loading an AdMob one into the static interstitial field. The
 * static Die and LoadLevel change GameManager flags; LoadLevel shows whichever ad is ready, saves,
 * and reloads scene 0, where Start returns distPlayer to 28.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using ChartboostSDK;

/// <summary>
/// distPlayer and interstitial are static, so every instance shares them and they keep their values
/// across a scene reload, while the swipe count belongs to each instance.
/// </summary>
public class Generation : MonoBehaviour
{
	/// <summary>
	/// Templates to clone, assigned in the Inspector. Update moves each of them every frame, so an
	/// unassigned one makes Update throw at that line, before any touch is handled.
	/// </summary>
	public GameObject Platform;
	/// <summary>
	/// The plain Yellow and Orange variants are drawn below a score of 21, the 2 variants from 21
	/// to below 31, and the 3 variants from 31 up.
	/// </summary>
	public GameObject YellowEasiestL;
	public GameObject YellowEasiestR;
	public GameObject YellowEasiestL2;
	public GameObject YellowEasiestR2;
	public GameObject YellowEasiestL3;
	public GameObject YellowEasiestR3;
	public GameObject YellowEasierL;
	public GameObject YellowEasierR;
	public GameObject YellowEasierL2;
	public GameObject YellowEasierR2;
	public GameObject YellowEasierL3;
	public GameObject YellowEasierR3;
	public GameObject OrangeEasyL;
	public GameObject OrangeEasyR;
	public GameObject OrangeEasyL2;
	public GameObject OrangeEasyR2;
	public GameObject OrangeEasyL3;
	public GameObject OrangeEasyR3;
	public GameObject OrangeMediumL;
	public GameObject OrangeMediumR;
	public GameObject OrangeMediumL2;
	public GameObject OrangeMediumR2;
	public GameObject OrangeMediumL3;
	public GameObject OrangeMediumR3;
	/// <summary>
	/// RedHard is drawn from 11 to below 31, RedHarder from 31 to below 41, and RedHardest from 41
	/// up.
	/// </summary>
	public GameObject RedHardL;
	public GameObject RedHardR;
	public GameObject RedHarderL;
	public GameObject RedHarderR;
	public GameObject RedHardestL;
	public GameObject RedHardestR;
	/// <summary>
	/// PurpleMedium is cloned from 31 to below 41 and PurpleHard from 41 up.
	/// </summary>
	public GameObject PurpleEasyL;
	public GameObject PurpleEasyR;
	public GameObject PurpleMediumL;
	public GameObject PurpleMediumR;
	public GameObject PurpleHardL;
	public GameObject PurpleHardR;
	/// <summary>
	/// BlueSlow is drawn from 21 to below 31, BlueMedium from 31 to below 41, and BlueFast from 41
	/// up.
	/// </summary>
	public GameObject BlueSlowIn;
	public GameObject BlueSlowOut;
	public GameObject BlueMediumIn;
	public GameObject BlueMediumOut;
	public GameObject BlueFastIn;
	public GameObject BlueFastOut;
	public GameObject Player;
	/// <summary>
	/// Holds the draw for the current spawn; each band maps its values to its own templates, so a
	/// value means something only inside the band that drew it.
	/// </summary>
	int firstRand;
	int secondRand;
	/// <summary>
	/// The z of the next segment. It starts at 28 and grows by 3 per spawn, so after n spawns it
	/// reads 28 + 3n, for example 43 after five.
	/// </summary>
	static int distPlayer = 28;
	/// <summary>
	/// Starts at 0 with each new instance and only grows, so the first eleven upward swipes add to
	/// it without spawning anything.
	/// </summary>
	int upSwipes;
	
	/// <summary>
	/// Static so that the static LoadLevel can reach it. It holds the ad from the latest
	/// RequestInterstitial and is null until some Generation has run Awake.
	/// </summary>
	public static InterstitialAd interstitial;
	int destroyTimeUp = 5;
	/// <summary>
	/// Set to the current distPlayer before that value is raised, so it holds the slot the spawn is
	/// meant for.
	/// </summary>
	Vector3 intPos = new Vector3 (0f, 0f, 0f);
	static string lastPlatform = "L";
	/// <summary>
	/// Makes a new InterstitialAd and starts loading it with two keywords without waiting;
	/// LoadLevel later uses IsLoaded to see whether the ad arrived.
	/// </summary>
	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_AD_UNIT_ID";
		
		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);
		
		// Create an ad request.
		AdRequest request = new AdRequest.Builder()
		.AddKeyword("game").AddKeyword("app")
			.Build();
		interstitial.LoadAd(request);
	}
	/// <summary>
	/// Awake runs before the first Update, so both ad networks start fetching before any swipe is
	/// handled. Each new instance replaces the shared interstitial with a fresh one.
	/// </summary>
	void Awake(){
		Chartboost.cacheInterstitial(CBLocation.Default);
		RequestInterstitial();
	}
	void Start(){
		// distPlayer is static and keeps its last value after SceneManager.LoadScene. Without this
		// reset, a restarted run would place its first segment where the previous run stopped.
		distPlayer = 28;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Templates are moved to the next free z before touches are read. A clone made below
		// without a position argument copies its template's position, so it appears at this z.
		Platform.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasiestL.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasiestR.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasiestL2.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasiestR2.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasiestL3.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasiestR3.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasierL.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasierR.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasierL2.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasierR2.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasierL3.transform.position = new Vector3 (0f, 0f, distPlayer);
		YellowEasierR3.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeEasyL.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeEasyR.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeEasyL2.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeEasyR2.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeEasyL3.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeEasyR3.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeMediumL.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeMediumR.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeMediumL2.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeMediumR2.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeMediumL3.transform.position = new Vector3 (0f, 0f, distPlayer);
		OrangeMediumR3.transform.position = new Vector3 (0f, 0f, distPlayer);
		RedHardL.transform.position = new Vector3 (0f, 0f, distPlayer);
		RedHardR.transform.position = new Vector3 (0f, 0f, distPlayer);
		RedHarderL.transform.position = new Vector3 (0f, 0f, distPlayer);
		RedHarderR.transform.position = new Vector3 (0f, 0f, distPlayer);
		RedHardestL.transform.position = new Vector3 (0f, 0f, distPlayer);
		RedHardestR.transform.position = new Vector3 (0f, 0f, distPlayer);
		PurpleHardL.transform.position = new Vector3 (0f, 0f, distPlayer);
		PurpleHardR.transform.position = new Vector3 (0f, 0f, distPlayer);
		PurpleMediumL.transform.position = new Vector3 (0f, 0f, distPlayer);
		PurpleMediumR.transform.position = new Vector3 (0f, 0f, distPlayer);
		PurpleEasyL.transform.position = new Vector3 (0f, 0f, distPlayer);
		PurpleEasyR.transform.position = new Vector3 (0f, 0f, distPlayer);
		BlueSlowIn.transform.position = new Vector3 (0f, 0f, distPlayer);
		BlueSlowOut.transform.position = new Vector3 (0f, 0f, distPlayer);
		BlueMediumIn.transform.position = new Vector3 (0f, 0f, distPlayer);
		BlueMediumOut.transform.position = new Vector3 (0f, 0f, distPlayer);
		BlueFastIn.transform.position = new Vector3 (0f, 0f, distPlayer);
		BlueFastOut.transform.position = new Vector3 (0f, 0f, distPlayer);
		
		
		
		
		
		
		// Each touch that ends in the same frame while the swipe direction reads Up counts as its
		// own swipe, so two fingers lifted together can advance upSwipes twice and place two
		// segments.
		int nbOfTouches = Input.touchCount;
		if (nbOfTouches > 0){
			// Several touches can end in one frame, and each is checked on its own.
			for (int i= 0; i<nbOfTouches; i++){
				// Only the Ended phase counts, so a touch adds at most once, in the frame it
				// lifts. The direction comes from the static SwipeManager.swipeDirection and is
				// the same for every touch in that frame.
				if (Input.GetTouch(i).phase == TouchPhase.Ended && SwipeManager.swipeDirection == Swipe.Up){
					upSwipes++;
					// Because upSwipes is never reset inside this script, spawning continues on
					// every later swipe once the count reaches 12.
					if (upSwipes >= 12){
					
						
						// Score bands choose the pool of segments: below 11, 11 to below 21, 21 to
						// below 31, 31 to below 41, and 41 and above. The bands are checked one
						// after another, and each ends where the next begins, so every count, a
						// half-point one such as 10.5 included, falls into exactly one band.
						if (GameManager.scoreCount < 11f){
							// Random.Range with ints excludes the upper bound, so this draws 1 to
							// 9 and each of the nine templates below, the Platform included, has a
							// 1 in 9 chance.
							firstRand = Random.Range (1,10);
							
							
							// Example: with distPlayer at 28, a draw of 3 sets intPos to (0,0,28),
							// raises distPlayer to 31 and clones OrangeEasyL at z 28; on the next
							// frame Update moves every template to 31.
							if (firstRand == 1){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								// Moving the template after cloning does not shift the clone
								// already made. It only affects later clones of this template in
								// the same frame, since the next Update moves it again.
								Instantiate (YellowEasiestL);
								YellowEasiestL.transform.position = intPos;
								
							}
							if (firstRand == 2){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierL);
								YellowEasierL.transform.position = intPos;
								
							}
							if (firstRand == 3){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyL);
								OrangeEasyL.transform.position = intPos;
								
							}
							if (firstRand == 4){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumL);
								OrangeMediumL.transform.position = intPos;
								
							}
							
							if (firstRand == 5){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasiestR);
								YellowEasiestR.transform.position = intPos;
								
							}
							if (firstRand == 6){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierR);
								YellowEasierR.transform.position = intPos;
								
							}
							if (firstRand == 7){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyR);
								OrangeEasyR.transform.position = intPos;
								
							}
							if (firstRand == 8){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumR);
								OrangeMediumR.transform.position = intPos;
								
							}
							
							// A plain Platform still uses up a 3-unit slot, just like an obstacle.
							if (firstRand == 9)
							{
								intPos = new Vector3(0f, 0f, distPlayer);
								distPlayer += 3;
								Instantiate(Platform);
								Platform.transform.position = intPos;
							}
						}
						
						
						
						
						if (GameManager.scoreCount >= 11f && GameManager.scoreCount < 21f){
							// Draws 1 to 11: the Platform, the eight plain Yellow and Orange
							// templates, and the RedHard pair at 10 and 11, each with a 1 in 11
							// chance.
							firstRand = Random.Range (1, 12);
							
							if (firstRand == 1)
							{
								intPos = new Vector3(0f, 0f, distPlayer);
								distPlayer += 3;
								Instantiate(Platform);
								Platform.transform.position = intPos;
							}
							if (firstRand == 2){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasiestL);
								YellowEasiestL.transform.position = intPos;
								
							}
							if (firstRand == 3){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasiestR);
								YellowEasiestR.transform.position = intPos;
								
							}
							if (firstRand == 4){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierL);
								YellowEasierL.transform.position = intPos;
								
							}
							if (firstRand == 5){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierR);
								YellowEasierR.transform.position = intPos;
								
							}
							if (firstRand == 6){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyL);
								OrangeEasyL.transform.position = intPos;
								
							}
							if (firstRand == 7){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyR);
								OrangeEasyR.transform.position = intPos;
								
							}
							if (firstRand == 8){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumL);
								OrangeMediumL.transform.position = intPos;
								
							}
							if (firstRand == 9){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumR);
								OrangeMediumR.transform.position = intPos;
								
							}
							if (firstRand == 10){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (RedHardL);
								RedHardL.transform.position = intPos;
								
							}
							if (firstRand == 11) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (RedHardR);
								RedHardR.transform.position = intPos;
								
							}
						}
						
						
						if (GameManager.scoreCount >= 21f && GameManager.scoreCount < 31f){
							// Draws 1 to 14. The Platform answers to both 1 and 10, so it comes up
							// 2 times in 14, while every other choice in this band has a 1 in 14
							// chance.
							firstRand = Random.Range (1,15);
							
							
							if (firstRand == 1)
							{
								intPos = new Vector3(0f, 0f, distPlayer);
								distPlayer += 3;
								Instantiate(Platform);
								Platform.transform.position = intPos;
							}
							
							if(firstRand == 2){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasiestL2);
								YellowEasiestL.transform.position = intPos;
								
							}
							if (firstRand == 3){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasiestR2);
								YellowEasiestR.transform.position = intPos;
								
							}
							if (firstRand == 4){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierL2);
								YellowEasierL.transform.position = intPos;
								
							}
							if (firstRand == 5){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierR2);
								YellowEasierR.transform.position = intPos;
								
							}
							if (firstRand == 6){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyL2);
								OrangeEasyL.transform.position = intPos;
								
							}
							if (firstRand == 7){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyR2);
								OrangeEasyR.transform.position = intPos;
								
							}
							if (firstRand == 8){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumL2);
								OrangeMediumL.transform.position = intPos;
								
							}
							if (firstRand == 9){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumR2);
								OrangeMediumR.transform.position = intPos;
								
							}
							if (firstRand == 10)
							{
								intPos = new Vector3(0f, 0f, distPlayer);
								distPlayer += 3;
								Instantiate(Platform);
								Platform.transform.position = intPos;
							}
							if (firstRand == 11){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (RedHardL);
								RedHardL.transform.position = intPos;
								
							}
							if (firstRand == 12) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (RedHardR);
								RedHardR.transform.position = intPos;
								
							}
							
							// Values 13 and 14 clone the BlueSlow pair, which first appears in
							// this band.
							if (firstRand == 13) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (BlueSlowIn);
								PurpleEasyL.transform.position = intPos;
								
							}
							
							if (firstRand == 14) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (BlueSlowOut);
								PurpleEasyR.transform.position = intPos;
								
							}
							
						}
						
						
						if (GameManager.scoreCount >= 31f && GameManager.scoreCount < 41f){
							// Draws 1 to 16. The Platform again takes 1 and 10, a 1 in 8 chance,
							// while 11 to 16 give the RedHarder, BlueMedium and PurpleMedium
							// pairs.
							firstRand = Random.Range (1,17);
							
							if (firstRand == 1)
							{
								intPos = new Vector3(0f, 0f, distPlayer);
								distPlayer += 3;
								Instantiate(Platform);
								Platform.transform.position = intPos;
							}
							
							if(firstRand == 2){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasiestL3);
								YellowEasiestL.transform.position = intPos;
								
							}
							if (firstRand == 3){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasiestR3);
								YellowEasiestR.transform.position = intPos;
								
							}
							if (firstRand == 4){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierL3);
								YellowEasierL.transform.position = intPos;
								
							}
							if (firstRand == 5){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierR3);
								YellowEasierR.transform.position = intPos;
								
							}
							if (firstRand == 6){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyL3);
								OrangeEasyL.transform.position = intPos;
								
							}
							if (firstRand == 7){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyR3);
								OrangeEasyR.transform.position = intPos;
								
							}
							if (firstRand == 8){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumL3);
								OrangeMediumL.transform.position = intPos;
								
							}
							if (firstRand == 9){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumR3);
								OrangeMediumR.transform.position = intPos;
								
							}
							if (firstRand == 10)
							{
								intPos = new Vector3(0f, 0f, distPlayer);
								distPlayer += 3;
								Instantiate(Platform);
								Platform.transform.position = intPos;
							}
							if (firstRand == 11){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (RedHarderL);
								RedHardL.transform.position = intPos;
								
							}
							if (firstRand == 12) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (RedHarderR);
								RedHardR.transform.position = intPos;
								
							}
							
							if (firstRand == 13) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (BlueMediumIn);
								PurpleEasyL.transform.position = intPos;
								
							}
							
							if (firstRand == 14) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (BlueMediumOut);
								PurpleEasyR.transform.position = intPos;
								
							}
							
							if (firstRand == 15) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (PurpleMediumL);
								PurpleEasyL.transform.position = intPos;
								
							}
							if (firstRand == 16) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (PurpleMediumR);
								PurpleEasyR.transform.position = intPos;
								
							}
							
						}
						
						if (GameManager.scoreCount >= 41f){
							// Draws 1 to 17. The Platform takes 1, 10 and 17, a 3 in 17 chance,
							// while 11 to 16 give the RedHardest, BlueFast and PurpleHard pairs.
							// Every score above 41 keeps this pool.
							firstRand = Random.Range (1,18);
							
							if (firstRand == 1)
							{
								intPos = new Vector3(0f, 0f, distPlayer);
								distPlayer += 3;
								Instantiate(Platform);
								Platform.transform.position = intPos;
							}
							
							if(firstRand == 2){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasiestL3);
								YellowEasiestL.transform.position = intPos;
								
							}
							if (firstRand == 3){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasiestR3);
								YellowEasiestR.transform.position = intPos;
								
							}
							if (firstRand == 4){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierL3);
								YellowEasierL.transform.position = intPos;
								
							}
							if (firstRand == 5){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (YellowEasierR3);
								YellowEasierR.transform.position = intPos;
								
							}
							if (firstRand == 6){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyL3);
								OrangeEasyL.transform.position = intPos;
								
							}
							if (firstRand == 7){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeEasyR3);
								OrangeEasyR.transform.position = intPos;
								
							}
							if (firstRand == 8){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumL3);
								OrangeMediumL.transform.position = intPos;
								
							}
							if (firstRand == 9){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (OrangeMediumR3);
								OrangeMediumR.transform.position = intPos;
								
							}
							if (firstRand == 10)
							{
								intPos = new Vector3(0f, 0f, distPlayer);
								distPlayer += 3;
								Instantiate(Platform);
								Platform.transform.position = intPos;
							}
							if (firstRand == 11){
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (RedHardestL);
								RedHardL.transform.position = intPos;
								
							}
							if (firstRand == 12) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (RedHardestR);
								RedHardR.transform.position = intPos;
								
							}
							
							if (firstRand == 13) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (BlueFastIn);
								PurpleEasyL.transform.position = intPos;
								
							}
							
							if (firstRand == 14) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (BlueFastOut);
								PurpleEasyR.transform.position = intPos;
								
							}
							
							if (firstRand == 15) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (PurpleHardL);
								PurpleEasyL.transform.position = intPos;
								
							}
							
							if (firstRand == 16) {
								intPos = new Vector3 (0f, 0f, distPlayer);
								distPlayer += 3;
								
								Instantiate (PurpleHardR);
								PurpleEasyR.transform.position = intPos;
								
							}
							if (firstRand == 17)
							{
								intPos = new Vector3(0f, 0f, distPlayer);
								distPlayer += 3;
								Instantiate(Platform);
								Platform.transform.position = intPos;
							}
						}
					}
				}}
		}
	}
	/// <summary>
	/// Being static, it can be called without a reference. It only sets two GameManager flags and
	/// leaves the swipe count, distPlayer and the spawned segments as they are.
	/// </summary>
	public static void Die(){
		GameManager.showLoseScreen = true;
		GameManager.showScore = false;
	}
	/// <summary>
	/// Needs interstitial to be set, so a Generation must have passed Awake first; otherwise the
	/// IsLoaded call throws a NullReferenceException. Clearing the static lose-screen flag first
	/// means the reloaded scene starts with it false.
	/// </summary>
	public static void LoadLevel(){

		GameManager.showLoseScreen = false;
		// AdMob comes first. Chartboost is shown only when the AdMob ad has not loaded and
		// Chartboost reports a cached ad at CBLocation.Default; if neither is ready, no ad is
		// shown.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} 
		else if (!interstitial.IsLoaded() && Chartboost.hasInterstitial(CBLocation.Default)) {
			Chartboost.showInterstitial(CBLocation.Default);
		}
		// SaveGame is called before the scene change is requested.
		GameManager.SaveGame();
		// LoadScene(0) loads the first scene in the build. If that scene holds a Generation, its
		// Awake requests a new ad and its Start resets distPlayer to 28.
		SceneManager.LoadScene (0);
	}
}
