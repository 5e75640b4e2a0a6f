/*
 * Gaze-driven interaction for an object with a Renderer. While a camera ray hits the object it
 * calls HitByLookRay, which runs the enter reaction once and then the over logic, accumulating
 * look time until NeededLookTime triggers a click. FixedUpdate ends the gaze when no hit arrived
 * since the previous physics step, and OnLookExit undoes the enter reaction and clears the
 * per-gaze flags. Reactions come from the serialized settings: color highlight, material swap, or
 * grow, shrink and spin coroutines. A click can raise OnClicked, activate the virtual Heritage
 * hooks for subclasses, or forward to child objects, all only while the camera is within notice
 * distance.
 */
using UnityEngine;
[RequireComponent(typeof(Renderer))]
public class LookAbleGameObject : MonoBehaviour
{
    #region Startwerte
    /// <summary>
    /// Base range in world units. IsPlayerInDistance adds NoticeDistanceDelta, so a delta of 5
    /// makes the object react within 20 units.
    /// </summary>
    private const float NoticeDistance = 15.0f;

    protected delegate void ClickAction();

    protected event ClickAction OnClicked;
    protected event ClickAction OnLeaved;

    public LookAbleGameObjectVariablen LookAble = new LookAbleGameObjectVariablen();
    [System.Serializable]
    public class LookAbleGameObjectVariablen
    {
        public bool IgnoriereLookInteraktionKomplett = false;
        public float NoticeDistanceDelta = 0.0f;
        public LookEnterReaktionen lookEnterReaktionen = LookEnterReaktionen.HighLight;
        public LookOverReaktionen lookOverReaktionen = LookOverReaktionen.ShowName;
        public LookClickReaktionen lookClickReaktionen = LookClickReaktionen.HeritageEvent;
        public LookExitReaktionen lookExitReaktionen = LookExitReaktionen.EndHighlight;
        public string LookOverName = "TestObjekt";
        /// <summary>
        /// Seconds of accumulated gaze before a click fires. It also divides the spin angle, so a
        /// spin reaction completes in this time.
        /// </summary>
        public float NeededLookTime = 2.0f;
        /// <summary>
        /// When false, look time survives an exit and only decays by one physics step per
        /// FixedUpdate without a hit, so a short glance away does not restart the count.
        /// </summary>
        public bool ResetLookTimeOnExit = true;
        public bool ResetAfterClicked = true;
    }
    public LookAbleGameObjectReaktionsVariablen LookAbleReaktion = new LookAbleGameObjectReaktionsVariablen();
    [System.Serializable]
    public class LookAbleGameObjectReaktionsVariablen
    {
        /// <summary>
        /// Total spin angle in degrees for the Spin reactions; its sign sets the direction, and
        /// SpinBack returns to zero.
        /// </summary>
        public float DrehWinkel = 0.0f;
        public Material HoverMaterial;
        /// <summary>
        /// Target multiple of the start scale for the Grow reaction, compared on the x axis only.
        /// </summary>
        public float ScaleFaktor = 1.25f;
        /// <summary>
        /// When false, a reaction requested while another coroutine runs is dropped instead of
        /// replacing it.
        /// </summary>
        public bool CoroutineOverwrite = true;

        public Vector3
            DrehAchsenOffset = new Vector3(),
            DrehAchse = new Vector3();
    }


    protected Color StdColor = Color.white;

    private Vector3
        parentStartPosition = new Vector3(),
        parentStartScale = new Vector3();
    #endregion
    public Vector3 ScreenPosition
    {
        get
        {
            return Camera.main.WorldToScreenPoint(gameObject.transform.position);
        }
    }
    private int LookOverNameWidth
    {
        get
        {
            return LookAble.LookOverName.Length * 5;
        }
    }
    public void Start()
    {
        // Color, position and scale are captured once here. The exit highlight restores StdColor,
        // Shrink stops at the start scale, and spins pivot around the start position, so all three
        // refer to these captured values.
        StdColor = renderer.material.color;
        parentStartPosition = transform.position;
        parentStartScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);

        if (renderer != null)
        {
            StdMaterial = renderer.materials[0];
        }
    }

    /// <summary>
    /// hitByRayThisFrame is cleared at the end of every FixedUpdate. A gaze counts as ongoing only
    /// if HitByLookRay is called again before the next FixedUpdate; otherwise OnLookExit runs here.
    /// </summary>
    public void FixedUpdate()
    {
        if (IsHeritageUpdateActive)
        {
            HeritageFixedUpdate();
        }
        if (!LookAble.ResetLookTimeOnExit)
        {
            if (!hitByRayThisFrame)
            {
                lookTime -= Time.fixedDeltaTime;
                if (lookTime < 0.0f)
                {
                    lookTime = 0.0f;
                }
            }
        }
        if (!hitByRayThisFrame)
        {
            if (CalledLookEnterSuccessfully)
            {
                OnLookExit();
            }
        }
        hitByRayThisFrame = false;
    }
    void Update()
    {
        if (IsHeritageUpdateActive)
        {
            HeritageUpdate();
        }
    }
    #region Rayzeuchs
    protected RaycastHit rayCastHitInfo = new RaycastHit();
    private float lookTime = 0.0f;
    public bool hitByRayThisFrame;
    private Material StdMaterial;
    /// <summary>
    /// Wird vom LookRay aufgerufen
    /// </summary>
    public void HitByLookRay(RaycastHit info, CameraController CC)
    {
        if (!CalledLookEnterSuccessfully)
        {
            OnLookEnter();
        }
        else
        {
            OnLookOver();
        }
        // Progress value for the camera controller, taken after this hit's time was added: 1.0 s
        // of look time with NeededLookTime 2 gives 0.5.
        CC.LoadedValue = lookTime / LookAble.NeededLookTime;
        rayCastHitInfo = info;
        hitByRayThisFrame = true;
    }

    private bool CalledLookEnterSuccessfully = false;
    private bool ClickedOnce = false;
    /// <summary>
    /// Returns early without setting CalledLookEnterSuccessfully when out of range or ignored, so
    /// each later hit retries the enter.
    /// </summary>
    private void OnLookEnter()
    {
        if (!IsPlayerInDistance || LookAble.IgnoriereLookInteraktionKomplett)
        {
            return;
        }
        //Enter 

        if (LookAble.lookEnterReaktionen == LookEnterReaktionen.HighLight ||
            LookAble.lookEnterReaktionen == LookEnterReaktionen.HighLightGrow ||
            LookAble.lookEnterReaktionen == LookEnterReaktionen.SpinClockwiseHighlight)
        {
            // Adds 0.5 to each color channel, so values may exceed 1. The exit reaction restores
            // StdColor rather than subtracting again.
            gameObject.renderer.material.color = new Color(gameObject.renderer.material.color.r + 0.5f, gameObject.renderer.material.color.g + 0.5f, gameObject.renderer.material.color.b + 0.5f, gameObject.renderer.material.color.a);
        }
        if (LookAble.lookEnterReaktionen == LookEnterReaktionen.Hover)
        {
            if (LookAbleReaktion.HoverMaterial != null)
            {
                gameObject.renderer.material = LookAbleReaktion.HoverMaterial;
            }
        }
        if (LookAble.lookEnterReaktionen == LookEnterReaktionen.GrowCoroutine ||
            LookAble.lookEnterReaktionen == LookEnterReaktionen.HighLightGrow)
        {
            currentParentCoroutines = LookParentCoroutines.Grow;
            StartParentCoroutine();
        }
        if (LookAble.lookEnterReaktionen == LookEnterReaktionen.SpinClockwise ||
            LookAble.lookEnterReaktionen == LookEnterReaktionen.SpinClockwiseHighlight)
        {
            currentParentCoroutines = LookParentCoroutines.Spin;
            StartParentCoroutine();
        }
        CalledLookEnterSuccessfully = true;
    }
    private void OnLookOver()
    {
        if (LookAble.IgnoriereLookInteraktionKomplett)
        {
            return;
        }
        if (!IsPlayerInDistance && CalledLookEnterSuccessfully)
        {
            OnLookExit();
            return;
        }
        if (!CalledLookEnterSuccessfully)
        {
            OnLookEnter();
        }
        IsLookOver = true;
        // Adds one fixed time step per hit: with a 0.02 s step and NeededLookTime 2, the click
        // fires after 100 consecutive hits.
        lookTime += Time.fixedDeltaTime;
        // ClickedOnce keeps the click from firing on every hit after the threshold is passed.
        if (lookTime >= LookAble.NeededLookTime && !ClickedOnce)
        {
            WurdeAngeklickt(false);
        }
    }
    public void WurdeAngeklickt(bool ParentSender)
    {
        // ParentSender lets a click forwarded from a parent bypass the ignore flag, but the
        // distance check still applies.
        if (!IsPlayerInDistance || (LookAble.IgnoriereLookInteraktionKomplett && !ParentSender))
        {
            return;
        }
        //Click
        if (OnClicked != null)
        {
            // OnClicked fires only when a subscriber exists and the click reaction is
            // HeritageEvent.
            if (LookAble.lookClickReaktionen == LookClickReaktionen.HeritageEvent)
            {
                OnClicked();
            }
        }
        // Activating the heritage hooks also calls HeritageInitialisiere once. While active,
        // Update, FixedUpdate and OnGUI forward to the Heritage methods until the next exit.
        if (!IsHeritageUpdateActive)
        {
            if (LookAble.lookClickReaktionen == LookClickReaktionen.HeritageUpdate)
            {
                IsHeritageUpdateActive = true;
                HeritageInitialisiere();
            }
        }
        // Only the first child is notified, with ParentSender true.
        if (LookAble.lookClickReaktionen == LookClickReaktionen.ChildEvent)
        {
            Transform t = transform.GetChild(0);
            if (t)
            {
                LookAbleGameObject LAE = t.GetComponent<LookAbleGameObject>();
                if (LAE)
                {
                    LAE.WurdeAngeklickt(true);
                }
            }
        }
        if (LookAble.lookClickReaktionen == LookClickReaktionen.ChildrenEvent)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                LookAbleGameObject LAE = transform.GetChild(i).GetComponent<LookAbleGameObject>();
                if (LAE)
                {
                    LAE.WurdeAngeklickt(true);
                }
            }
        }
        // ClickedOnce stops a repeat click until exit. With ResetAfterClicked, the exit runs at
        // once, so a continued gaze re-enters and can click again after another full
        // NeededLookTime; a started heritage update instead runs on until the look leaves.
        ClickedOnce = true;
        if (LookAble.ResetAfterClicked && !IsHeritageUpdateActive)
        {
            ResetAfterClicked();
        }
    }
    protected void OnLookExit()
    {
        if (LookAble.IgnoriereLookInteraktionKomplett)
        {
            return;
        }
        //Exit

        if (LookAble.lookExitReaktionen == LookExitReaktionen.EndHighlight ||
            LookAble.lookExitReaktionen == LookExitReaktionen.EndHighlightShrink ||
            LookAble.lookExitReaktionen == LookExitReaktionen.SpinClockwiseBackEndHighlight)
        {
            // Restores the color captured in Start rather than removing the 0.5 highlight.
            gameObject.renderer.material.color = StdColor;
        }
        if (OnLeaved != null)
        {
            // OnLeaved follows the click setting, not the exit setting: it fires only when the
            // click reaction is HeritageEvent.
            if (LookAble.lookClickReaktionen == LookClickReaktionen.HeritageEvent)
            {
                OnLeaved();
            }
        }
        if (LookAble.lookExitReaktionen == LookExitReaktionen.EndHover)
        {
            if (renderer != null)
            {
                renderer.material = StdMaterial;
            }
        }
        if (LookAble.lookExitReaktionen == LookExitReaktionen.ShrinkCoroutine ||
            LookAble.lookExitReaktionen == LookExitReaktionen.EndHighlightShrink)
        {
            currentParentCoroutines = LookParentCoroutines.Shrink;
            StartParentCoroutine();
        }
        if (LookAble.lookExitReaktionen == LookExitReaktionen.SpinClockwiseBack ||
            LookAble.lookExitReaktionen == LookExitReaktionen.SpinClockwiseBackEndHighlight)
        {
            currentParentCoroutines = LookParentCoroutines.SpinBack;
            StartParentCoroutine();
        }
        if (LookAble.ResetLookTimeOnExit)
        {
            lookTime = 0.0f;
        }
        // Every exit deactivates the heritage hooks and calls HeritageDispose, even when they were
        // never activated, so overrides must tolerate that.
        IsHeritageUpdateActive = false;
        HeritageDispose();
        // Clearing these flags lets the next hit run OnLookEnter again and allows a new click.
        ClickedOnce = false;
        IsLookOver = false;
        CalledLookEnterSuccessfully = false;
    }
    /// <summary>
    /// lookTime is zeroed here even when ResetLookTimeOnExit is false, so a click always restarts
    /// the count.
    /// </summary>
    private void ResetAfterClicked()
    {
        OnLookExit();
        lookTime = 0.0f;
    }
    #endregion
    #region Coroutinen
    private bool IsCurrentRunningParentCoroutine = false;
    private LookParentCoroutines currentParentCoroutines;
    
    private float currentCoroutineDrehWinkel = 0.0f;
    /// <summary>
    /// Each accepted request first stops all coroutines on this component, so a new reaction
    /// cancels the running one midway; a shrink started during a grow continues from the current
    /// scale.
    /// </summary>
    private void StartParentCoroutine()
    {
        if (IsCurrentRunningParentCoroutine && !LookAbleReaktion.CoroutineOverwrite)
        {
            return;
        }
        StopAllCoroutines();
        if (currentParentCoroutines == LookParentCoroutines.Grow)
        {
            StartCoroutine("ParentCoroutineGrow");
        }
        if (currentParentCoroutines == LookParentCoroutines.Shrink)
        {
            StartCoroutine("ParentCoroutineShrink");
        }
        if (currentParentCoroutines == LookParentCoroutines.Spin)
        {
            StartCoroutine("ParentCoroutineSpin");
        }
        if (currentParentCoroutines == LookParentCoroutines.SpinBack)
        {
            StartCoroutine("ParentCoroutineSpinBack");
        }
    }

    private System.Collections.IEnumerator ParentCoroutineGrow()
    {
        IsCurrentRunningParentCoroutine = true;

        while (true)
        {
            // Scaling by (1 + deltaTime) each frame grows roughly exponentially. With ScaleFaktor
            // 1.25 it takes about 0.22 s, and the last step may overshoot the target.
            transform.localScale = new Vector3((1 + Time.deltaTime) * transform.localScale.x, (1 + Time.deltaTime) * transform.localScale.y, (1 + Time.deltaTime) * transform.localScale.z);
            if (transform.localScale.x >= parentStartScale.x * LookAbleReaktion.ScaleFaktor)
            {
                break;
            }
            yield return null;
        }
        IsCurrentRunningParentCoroutine = false;
    }

    private System.Collections.IEnumerator ParentCoroutineShrink()
    {
        IsCurrentRunningParentCoroutine = true;

        while (true)
        {
            transform.localScale = new Vector3((1 - Time.deltaTime) * transform.localScale.x, (1 - Time.deltaTime) * transform.localScale.y, (1 - Time.deltaTime) * transform.localScale.z);
            // Snaps to the exact start scale so the repeated multiplication cannot leave it
            // slightly below.
            if (transform.localScale.x <= parentStartScale.x)
            {
                transform.localScale = parentStartScale;
                break;
            }
            yield return null;
        }
        IsCurrentRunningParentCoroutine = false;
    }

    private System.Collections.IEnumerator ParentCoroutineSpin()
    {
        IsCurrentRunningParentCoroutine = true;

        // Degrees per second chosen so the full DrehWinkel is reached in NeededLookTime: 90
        // degrees over 2 s turns 45 degrees per second.
        float DrehWinkelGeschwindigkeit = LookAbleReaktion.DrehWinkel / LookAble.NeededLookTime;

        while (true)
        {
            transform.RotateAround(LookAbleReaktion.DrehAchsenOffset + parentStartPosition, LookAbleReaktion.DrehAchse, DrehWinkelGeschwindigkeit * Time.deltaTime);
            // currentCoroutineDrehWinkel is shared with SpinBack, which counts it back toward
            // zero, so an interrupted spin is undone only by the angle actually turned.
            currentCoroutineDrehWinkel += DrehWinkelGeschwindigkeit * Time.deltaTime;
            // The sign tests let negative angles spin the other way; a DrehWinkel of 0 ends after
            // the first frame.
            if ((LookAbleReaktion.DrehWinkel >= 0.0f && currentCoroutineDrehWinkel >= LookAbleReaktion.DrehWinkel) ||
                (LookAbleReaktion.DrehWinkel <= 0.0f && currentCoroutineDrehWinkel <= LookAbleReaktion.DrehWinkel))
            {
                break;
            }
            yield return null;
        }
        IsCurrentRunningParentCoroutine = false;
    }

    private System.Collections.IEnumerator ParentCoroutineSpinBack()
    {
        IsCurrentRunningParentCoroutine = true;

        float DrehWinkelGeschwindigkeit = LookAbleReaktion.DrehWinkel / LookAble.NeededLookTime;
        
        while (true)
        {
            transform.RotateAround(LookAbleReaktion.DrehAchsenOffset + parentStartPosition, LookAbleReaktion.DrehAchse, -DrehWinkelGeschwindigkeit * Time.deltaTime);
            currentCoroutineDrehWinkel += -DrehWinkelGeschwindigkeit * Time.deltaTime;
            if ((LookAbleReaktion.DrehWinkel >= 0.0f && currentCoroutineDrehWinkel <= 0.0f) ||
                (LookAbleReaktion.DrehWinkel <= 0.0f && currentCoroutineDrehWinkel >= 0.0f))
            {
                break;
            }
            yield return null;
        }
        IsCurrentRunningParentCoroutine = false;
    }
    #endregion
    #region HeritageUpdates
    /// <summary>
    /// Set only by a click with the HeritageUpdate reaction and cleared on every exit. It gates the
    /// hooks called from Update, FixedUpdate and OnGUI, and keeps ResetAfterClicked from ending the
    /// gaze right after such a click.
    /// </summary>
    protected bool IsHeritageUpdateActive = false;
    /// <summary>
    /// Empty hooks for subclasses: HeritageInitialisiere runs on activation and HeritageDispose on
    /// each exit.
    /// </summary>
    protected virtual void HeritageInitialisiere()
    {

    }
    protected virtual void HeritageFixedUpdate()
    {

    }
    protected virtual void HeritageUpdate()
    {

    }
    protected virtual void HeritageDispose()
    {

    }
    public void OnGUI()
    {
        if (IsHeritageUpdateActive)
        {
            HeritageOnGUI();
        }
    }
    protected virtual void HeritageOnGUI()
    {

    }
    #endregion
    #region DistanceBasedFunctions
    /// <summary>
    /// False while World.cameraController is null, so nothing reacts before a camera controller
    /// exists. Distance is measured from its InUseCamera to this object's position.
    /// </summary>
    public bool IsPlayerInDistance
    {
        get
        {
            if (World.cameraController == null)
            {
                return false;
            }
            Vector3 distanceVector = World.cameraController.InUseCamera.transform.position - transform.position;
            float distance = Vector3.Magnitude(distanceVector);
            return distance < NoticeDistance + LookAble.NoticeDistanceDelta;
        }
    }
    #endregion
    protected bool IsCurrentRunningCoroutine = false;
    protected bool IsLookOver = false;
}
