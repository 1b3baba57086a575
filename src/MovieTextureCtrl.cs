/*
 * Exposes a single MobileMovieTexture through static methods so other code, including Lua, can
 * play, stop and watch for the end of a movie. Start finds or adds the texture component, turns
 * off autoplay, subscribes to its finish event and looks up the camera once. The fields are
 * static, so the texture of the most recently started instance is the one controlled; Play and
 * Stop return without effect before any Start has run.
 */
using UnityEngine;
using MMT;

public class MovieTextureCtrl : MonoBehaviour 
{
	static MMT.MobileMovieTexture   mMovieTexture = null;  
	public int LoopCount
	{
		set { mMovieTexture.LoopCount = value; }
		get { return mMovieTexture.LoopCount; }
	}
	private static Camera mCamera;
	private static SLua.LuaFunction LuaCallback = null;
	void Start()
	{
		mMovieTexture = GetComponent<MobileMovieTexture>();
		if (mMovieTexture == null)
		{
			mMovieTexture = gameObject.AddComponent<MobileMovieTexture>();
		}
		mMovieTexture.PlayAutomatically = false;
		mMovieTexture.onFinished += OnFinished;
		if (mCamera == null)
		{
			GameObject obj = GameObject.Find("MobileMovieTexture/MovieTextureCamera");
			mCamera = obj.camera;
		}
	}

	public static Camera Get()
	{
		return mCamera;
	}

	public static void SetViewport(Rect rect)
	{
		mCamera.rect = rect;
	}

	public static void Play(string path, bool loop,float stopTime = -1)
	{
		if(mMovieTexture == null)
			return;
		mMovieTexture.Path = path;
		// loop maps to a LoopCount of -1, otherwise 1.
		mMovieTexture.LoopCount = (loop) ? -1 : 1;
		mMovieTexture.StopTime = stopTime;
		Play();
	}

	private static void Play()
    {
		if(mMovieTexture == null)
			return;
		// Stops any current movie first, so the new path starts from the beginning.
		Stop();
        mMovieTexture.Play();
    }

	public static void Stop()
    {
		if(mMovieTexture == null)
			return;
        if (mMovieTexture.IsPlaying)
        {
            mMovieTexture.Stop();
        }
    }
	public static void SetFinishCallback(SLua.LuaFunction callback)
	{
		LuaCallback = callback;
	}
	private void OnFinished(MobileMovieTexture sender)
	{
		// The Lua callback always receives a single true argument.
		if (LuaCallback != null)
			LuaCallback.vcall(new object[] { true });
	}
	public  void Destroy()
	{
		Stop();
		if(MobileMovieManager.Instance != null)
			GameObject.Destroy(MobileMovieManager.Instance);
		// These calls remove components, not their GameObjects.
		GameObject.Destroy(mMovieTexture);
		GameObject.Destroy(this);
	}
}
