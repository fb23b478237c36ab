/*
 * Drives the player ball with rigidbody forces, draws the score and lives HUD, and keeps score,
 * lives, riddles, grounded and pauseMenu in static fields that other scripts read and that outlive
 * level loads. DeathTrigger and the chapter win scripts change score and lives by SendMessage to
 * the handler methods here. Ground contact worked out in OnCollisionStay gates steering here and
 * cube turns in CubeControl.
 */
using UnityEngine;
using System;

[Serializable]
[RequireComponent(typeof(Rigidbody), typeof(CapsuleCollider))]
public class FPSWalker : MonoBehaviour
{
	[NonSerialized]
	public static int playerScore;
	[NonSerialized]
	public static int playerLives = 3;
	[NonSerialized]
	public static int playerRiddle;
	[NonSerialized]
	public static bool grounded;
	[NonSerialized]
	public static bool pauseMenu;
	public int speed;
	public int gravity;
	public float maxVelocityChange;
	public AudioClip AddCoinScoreClip;
	public AudioClip LostALiveClip;
	public AudioClip AddALiveClip;
	public AudioClip CollectKeyClip;
	public GUISkin menuSkin;
	public string gameOverLevel;
	[NonSerialized]
	public static bool inTutLevel;
	public bool showWindowInstructions;
	public Vector2 scrollViewVector;
	public Texture2D controlTexture01;
	public Texture2D controlTexture02;
	public Texture2D scoreTexture;
	public Texture2D livesTexture;

	public FPSWalker()
    {
		speed = 6;
		gravity = 20;
		maxVelocityChange = 10f;
		scrollViewVector = Vector2.zero;
	}

	void Awake()
    {
		Screen.showCursor = false;
		Application.targetFrameRate = 60;
		rigidbody.freezeRotation = true;
		// Gravity is applied by hand in FixedUpdate instead.
		rigidbody.useGravity = false;
		rigidbody.isKinematic = false;
		grounded = false;
	}

	void FixedUpdate()
    {
		if (FPSWalker.grounded)
        {
			Vector3 targetVelocity = new Vector3(Input.GetAxis("Move Ball"), 0f, 0f);
			targetVelocity = transform.TransformDirection(targetVelocity);
			targetVelocity *= speed;
			Vector3 velocity = rigidbody.velocity;
			// E.g. axis 1 at speed 6 with a current x velocity of -10 asks for +16, which is
			// clamped to +10; y is zeroed so falling is left to the gravity force.
			Vector3 velocityChange = (targetVelocity - velocity);
			velocityChange.x = Mathf.Clamp(velocityChange.x, -maxVelocityChange, maxVelocityChange);
			velocityChange.z = Mathf.Clamp(velocityChange.z, -maxVelocityChange, maxVelocityChange);
			velocityChange.y = 0f;
			rigidbody.AddForce(velocityChange, ForceMode.VelocityChange);
		}
		// Force mode divides by mass, so multiplying by mass gives a fixed 20 units/s² pull for
		// any mass, grounded or not.
		rigidbody.AddForce(new Vector3(0, ((-gravity * rigidbody.mass)), 0));
	}

	void Update()
    {
		if (playerLives <= 0)
        {
			Application.LoadLevel(gameOverLevel);
			// Statics survive the load, so lives and score are reset here for the next game.
			playerLives = 3;
			playerScore = 0;
		}
	}

	void OnGUI()
    {
		GUI.skin = menuSkin;
		// GetInt yields 0 for a missing key, so with no control choice saved neither hint texture
		// is drawn; the same holds for the sound checks below.
		if (PlayerPrefs.GetInt("controlTexture") == 1)
        {
			GUI.Label(new Rect(0f, (Screen.height - 98), 300f, 100f), controlTexture01);
        }
		if (PlayerPrefs.GetInt("controlTexture") == 2)
        {
			GUI.Label(new Rect(0f, (Screen.height - 98), 300f, 100f), controlTexture02);
        }
		GUI.Label(new Rect(((Screen.width - 155)), 45f, 180f, 50f), scoreTexture);
		GUI.Label(new Rect(((Screen.width - 95)), 65f, 180f, 50f), ("" + playerScore));
		GUI.Label(new Rect(((Screen.width - 135)), 90f, 180f, 50f), livesTexture);
		GUI.Label(new Rect(((Screen.width - 75)), 100f, 180f, 50f), ("" + playerLives));
		GUIUtility.ScaleAroundPivot(new Vector2(1f, 1f) * Screen.height / 1050f, Vector2.zero);
	}

	void AddPlayerLive()
    {
		playerLives++;
		if (PlayerPrefs.GetInt("sound") == 1)
        {
			audio.clip = AddALiveClip;
			audio.Play();
		}
	}

	void LostPlayerLive()
    {
		playerLives--;
		if (PlayerPrefs.GetInt("sound") == 1)
        {
			audio.clip = LostALiveClip;
			audio.Play();
		}
	}

	void NegScore()
    {
		// There is no floor: 300 points becomes -200.
		playerScore -= 500;
	}

	void AddScore()
    {
		playerScore += 1500;
	}

	void AddChapterUnlockScore()
    {
		playerScore += 5000;
	}

	void CoinScore()
    {
		playerScore += 250;
		if (PlayerPrefs.GetInt("sound") == 1)
        {
			audio.clip = AddCoinScoreClip;
			audio.Play();
		}
	}

	void RiddleCollect()
    {
		playerRiddle++;
	}

	void PlayDoorSound()
    {
		if (PlayerPrefs.GetInt("sound") == 1)
        {
			audio.clip = CollectKeyClip;
			audio.Play();
		}
	}

	void OnCollisionStay(Collision collision)
    {
		// Each contact overwrites grounded, so the last contact decides: a point below the ball's
		// centre sets it, and one at or above clears it.
		foreach (ContactPoint contact in collision.contacts)
        {
			if ( !(contact.point.y >= transform.position.y) )
            {
				grounded = true;
            }
			else
            {
				grounded = false;
            }
		}
	}

	void OnCollisionExit()
    {
		// Any collision ending clears grounded, even if another contact remains, until the next
		// OnCollisionStay sets it again.
		grounded = false;
	}

    public void Main()
    {
    }
}
