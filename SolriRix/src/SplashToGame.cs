using UnityEngine;

public class SplashToGame : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Hidden shows no controls, and taps do not skip the movie.
		Handheld.PlayFullScreenMovie("Splash.mp4",Color.black,FullScreenMovieControlMode.Hidden);
	}
}
