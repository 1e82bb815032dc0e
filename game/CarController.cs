/// <summary>
/// Drives a 2D physics car from the keyboard and from on-screen pedals, with tuning loaded from
/// saved preferences, and ends the run if the car stays flipped. Each Update reads the chosen car's
/// saved levels, maps them to power and Rotation, casts a ray down to set isgrounded, and works out
/// on_roof. Those flags then gate the forces added in Update and OnGUI. OnGUI pauses time and shows
/// a restart/menu screen while on_roof is true, and FixedUpdate caps the speed.
/// </summary>
[System.Serializable]
public class CarController : UnityEngine.MonoBehaviour
{
    public int zoom;
    public int normal;
    public float smooth;
    public float distToGround;
    public float maxSpeed;
    public float Rotation;
    public UnityEngine.Transform car;
    public UnityEngine.GameObject _Intersial;
    public UnityEngine.Transform fwheel;
    public UnityEngine.Transform bwheel;
    /// <summary>
    /// Overwritten every Update when P is 0 to 5, so an Inspector value only counts for other P
    /// values.
    /// </summary>
    public int power;
    public int NamLvl;
    /// <summary>
    /// Not assigned in this class. The strength of reverse force comes from the Inspector value
    /// alone, and no power scaling is applied.
    /// </summary>
    public int reverse;
    public bool on_roof;
    public bool isgrounded;
    public UnityEngine.Transform raycast;
    public bool isRaycastDebug;
    public UnityEngine.GUIStyle PedalL;
    public UnityEngine.GUIStyle PedalR;
    public UnityEngine.GUIStyle Restart;
    public UnityEngine.GUIStyle MenuG;
    public UnityEngine.GUIStyle TextG;
    public UnityEngine.GUIStyle BackGround;
    /// <summary>
    /// The three flags pick which saved slot is read. If more than one is true, the later block
    /// wins, so Car_3 overrides Car_2, which overrides Car_1.
    /// </summary>
    public bool Car_1;
    public bool Car_2;
    public bool Car_3;
    public int P;
    public int M;
    public int R;
    public float w;
    public float s;
    public float a;
    public float d;
    /// <summary>
    /// Seconds left before a car tilted past 90° counts as flipped.
    /// </summary>
    public float t;
    private UnityEngine.Vector2 max;
    private float distance;
    /// <summary>
    /// Unit vector along the car's local right axis, refreshed each Update. Drive forces scale it.
    /// </summary>
    public UnityEngine.Vector2 force;
    private UnityEngine.Vector3 trigfunction;

    public CarController()
    {
        this.zoom = 10;
        this.normal = 15;
        this.smooth = 5f;
        this.distToGround = 1f;
        this.maxSpeed = 200f;
        // This Rotation default is overwritten by Update whenever R is 0 to 5.
        this.Rotation = 750f;
    }

    public virtual void Start()
    {
        this.max.Set(8f, 8f);
    }

    public virtual void Update()
    {
        if (this.Car_1)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a car with no saved options gets
            // level 0: power 1500 and Rotation 500.
            this.P = UnityEngine.PlayerPrefs.GetInt("OptionCar_Power_1");
            this.M = UnityEngine.PlayerPrefs.GetInt("OptionCar_Mass_1");
            this.R = UnityEngine.PlayerPrefs.GetInt("OptionCar_Rotation_1");
        }

        if (this.Car_2)
        {
            this.P = UnityEngine.PlayerPrefs.GetInt("OptionCar_Power_2");
            this.M = UnityEngine.PlayerPrefs.GetInt("OptionCar_Mass_2");
            this.R = UnityEngine.PlayerPrefs.GetInt("OptionCar_Rotation_2");
        }

        if (this.Car_3)
        {
            this.P = UnityEngine.PlayerPrefs.GetInt("OptionCar_Power_3");
            this.M = UnityEngine.PlayerPrefs.GetInt("OptionCar_Mass_3");
            this.R = UnityEngine.PlayerPrefs.GetInt("OptionCar_Rotation_3");
        }

        // Levels 0 to 4 give 1500 + 50 per level, and level 5 gives 1700, the same as level 4. Any
        // other P leaves power as it was.
        if (this.P == 0)
        {
            this.power = 1500;
        }
        else if (this.P == 1)
        {
            this.power = 1550;
        }
        else if (this.P == 2)
        {
            this.power = 1600;
        }
        else if (this.P == 3)
        {
            this.power = 1650;
        }
        else if (this.P == 4)
        {
            this.power = 1700;
        }
        else if (this.P == 5)
        {
            this.power = 1700;
        }

        // Same mapping for torque: 500 + 50 per level up to level 4, and 700 for level 5.
        if (this.R == 0)
        {
            this.Rotation = 500;
        }
        else if (this.R == 1)
        {
            this.Rotation = 550;
        }
        else if (this.R == 2)
        {
            this.Rotation = 600;
        }
        else if (this.R == 3)
        {
            this.Rotation = 650;
        }
        else if (this.R == 4)
        {
            this.Rotation = 700;
        }
        else if (this.R == 5)
        {
            this.Rotation = 700;
        }

        if (this.isRaycastDebug)
        {
            // Draws in the Scene view the same ray that the grounding test casts.
            UnityEngine.Debug.DrawRay(this.raycast.position, -UnityEngine.Vector2.up * this.distToGround, UnityEngine.Color.red);
        }

        UnityEngine.RaycastHit2D hit;
        // With no hit within distToGround, distance is 0, so the car is not grounded.
        hit = UnityEngine.Physics2D.Raycast(this.raycast.position, -UnityEngine.Vector2.up, this.distToGround);
        // The gap is measured from the car's pivot, not from the ray origin. With the pivot at y=3
        // and a hit at y=1.5, distance is -1.5, so the car is grounded. A hit at y=2.5 gives -0.5,
        // so it is not grounded.
        this.distance = hit ? hit.point.y - this.transform.position.y : 0f;
        // For a rotation θ about z, this axis is (cos θ, sin θ). Its x is positive while the car
        // is within 90° of level.
        this.trigfunction = this.car.TransformDirection(UnityEngine.Vector3.right);
        this.force.Set(this.trigfunction.x, this.trigfunction.y);
        // While the car is within 90° of level, the countdown is reset to 0.7 s every frame.
        if (!(this.trigfunction.x <= 0))
        {
            this.t = 0.7f;
        }

        this.on_roof = false;
        // Beyond 90°, t drains by real frame time. At 60 fps that is about 42 frames before
        // on_roof turns true. An x of exactly 0 neither resets nor drains it.
        if (((!(this.trigfunction.x >= 0)) && !(this.t <= 0)))
        {
            this.t -= UnityEngine.Time.deltaTime;
        }

        if (!(this.t > 0))
        {
            this.on_roof = true;
        }

        // Together with the next test, a distance of exactly -1 leaves isgrounded at its previous
        // value.
        if (!(this.distance >= -1))
        {
            this.isgrounded = true;
        }

        if (!(this.distance <= -1))
        {
            this.isgrounded = false;
        }

        // Drive force is applied only when the car is grounded and not flipped, and air torque
        // only when it is not grounded. A force added in Update acts at the next physics step, so
        // it is scaled by the share of a step that this frame covers. The W and S branches each
        // set the camera zoom; S's branch leaves the zoom to W while W is held.
        var share = UnityEngine.Time.deltaTime / UnityEngine.Time.fixedDeltaTime;
        if (this.isgrounded && !this.on_roof)
        {
            if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.W))
            {
                this.rigidbody2D.AddForce(this.force * this.power * share);
                UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.zoom, UnityEngine.Time.deltaTime * this.smooth);
            }
            else
            {
                UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.normal, UnityEngine.Time.deltaTime * this.smooth);
            }

            if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.S))
            {
                // The push is against the car's forward axis, with reverse as its whole magnitude.
                this.rigidbody2D.AddForce(this.force * -this.reverse * share);
                UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.zoom, UnityEngine.Time.deltaTime * this.smooth);
            }
            else if (!UnityEngine.Input.GetKey(UnityEngine.KeyCode.W))
            {
                UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.normal, UnityEngine.Time.deltaTime * this.smooth);
            }
        }

        if (!this.isgrounded)
        {
            if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.A))
            {
                // Positive torque turns the body counter-clockwise in Unity 2D, so A tilts it one
                // way and D the other while airborne.
                this.rigidbody2D.AddTorque(this.Rotation * share);
            }

            if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.D))
            {
                this.rigidbody2D.AddTorque(-this.Rotation * share);
            }
        }

        if (this.on_roof && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.R))
        {
            // After the rotation is zeroed, local up equals world up, so Translate lifts the car 3
            // units straight up. The next Update then sees x > 0, resets t and clears on_roof.
            this.transform.eulerAngles = new UnityEngine.Vector3(0f, 0f, 0f);
            this.transform.Translate(0f, 3f, 0f);
        }
    }

    public virtual void OnGUI()
    {
        if (this.on_roof)
        {
            // timeScale 0 stops physics and makes deltaTime 0, so the t countdown also halts.
            // Update still runs, so the R reset above still works while paused.
            UnityEngine.Time.timeScale = 0f;
            this._Intersial.SetActive(true);
            UnityEngine.GUI.Box(new UnityEngine.Rect(0f, 0f, UnityEngine.Screen.width, UnityEngine.Screen.height), string.Empty, this.BackGround);
            // RepeatButton reports true on every event while held. Screen.width / 4 is integer
            // division, so 1920 gives x = 480.
            if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 2.5f, UnityEngine.Screen.width / 6, UnityEngine.Screen.height / 4.4f), string.Empty, this.Restart))
            {
                UnityEngine.Object.Destroy(this._Intersial.gameObject);
                // NamLvl is a build index, not a name.
                UnityEngine.Application.LoadLevel(this.NamLvl);
            }

            if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(UnityEngine.Screen.width / 1.74f, UnityEngine.Screen.height / 2.5f, UnityEngine.Screen.width / 6, UnityEngine.Screen.height / 4.4f), string.Empty, this.MenuG))
            {
                // Loads by name, so a scene called "Menu" must be in the build.
                UnityEngine.Application.LoadLevel("Menu");
            }

            UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 5, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 7), "False", this.TextG);
        }

        if (!this.on_roof)
        {
            // Runs on every OnGUI call while upright, and this undoes the pause once the car has
            // been reset.
            UnityEngine.Time.timeScale = 1f;
            // The on-screen pedals mirror the keys. The right pedal drives forward on the ground
            // and tilts with positive torque in the air, and the left pedal does the reverse.
            // OnGUI runs for several events a frame: the pedals push on the repaint alone, by the
            // share of a physics step that the frame covers.
            var share = UnityEngine.Event.current.type == UnityEngine.EventType.Repaint ? UnityEngine.Time.deltaTime / UnityEngine.Time.fixedDeltaTime : 0f;
            // On a 1920×1080 screen the right pedal is at about x 1530, y 617, with size 349×470.
            if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(UnityEngine.Screen.width / 1.255f, UnityEngine.Screen.height / 1.75f, UnityEngine.Screen.width / 5.5f, UnityEngine.Screen.height / 2.3f), string.Empty, this.PedalR))
            {
                if (!this.isgrounded)
                {
                    this.rigidbody2D.AddTorque(this.Rotation * share);
                }

                if (this.isgrounded)
                {
                    this.rigidbody2D.AddForce(this.force * this.power * share);
                }

                UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.zoom, UnityEngine.Time.deltaTime * this.smooth);
            }
            else
            {
                UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.normal, UnityEngine.Time.deltaTime * this.smooth);
            }

            // Screen.width / 200 is integer division, so the left pedal sits 9 pixels from the
            // left edge on a 1920-wide screen.
            if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 1.75f, UnityEngine.Screen.width / 5.5f, UnityEngine.Screen.height / 2.3f), string.Empty, this.PedalL))
            {
                if (!this.isgrounded)
                {
                    this.rigidbody2D.AddTorque(-this.Rotation * share);
                }

                if (this.isgrounded)
                {
                    this.rigidbody2D.AddForce(this.force * -this.reverse * share);
                }

                UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.zoom, UnityEngine.Time.deltaTime * this.smooth);
            }
            else
            {
                UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.normal, UnityEngine.Time.deltaTime * this.smooth);
            }
        }
    }

    public virtual void FixedUpdate()
    {
        // Clamping keeps the direction. A velocity of (300, 0) becomes (200, 0) with the default
        // maxSpeed.
        if (!(this.rigidbody2D.velocity.magnitude <= this.maxSpeed))
        {
            this.rigidbody2D.velocity = this.rigidbody2D.velocity.normalized * this.maxSpeed;
        }
    }

    public virtual void Main()
    {
    }

}
