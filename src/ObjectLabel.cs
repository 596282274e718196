using UnityEngine;

/// <summary>
/// Placed at the parent's projected viewport point; font size is scaled once, in Start.
/// </summary>
[RequireComponent(typeof (GUIText))]
/// <summary>
/// Project a 3D object point to a 2D position.
/// </summary>
/// <remarks>
/// Attach to a 2D GUIText object; its parent is the target whose screen position it is projected onto.
/// </remarks>
public class ObjectLabel : MonoBehaviour {		
	// Transform that position will be projected from.
	private Transform target;	
	public Vector3 offset = Vector3.zero;
	
	public bool clampToScreen = false;
	
	public float clampBorderSize = 0.05f;

	// By default, will use main camera to project point from world into screen space.
	// If you want, set a camera here and it will be used instead.
	public bool useMainCamera = true;
	public Camera cameraToUse = null;
	
	private Camera cam = null;
	private Transform thisTransform;
	private Transform camTransform;
	private bool IsUpdated = false;
    private string currentText = string.Empty;
    private GUIText mText = null;
    public bool IsUpdateParentPosision = false;
    private bool IsNeedChangeText = false;
	
	#region Monobehaviour Functions
	private static float SCREEN_HEIGHT_SIMULATE = 600f;
	void Start() {
		thisTransform = transform;

		if (useMainCamera)
			cam = Camera.main;
		else
		{
			cam = cameraToUse;
		}

		camTransform = cam.transform;

        // Font size is scaled against a 600-pixel reference height, e.g. 1200/600 = 2 turns size
        // 14 into 28; the int cast truncates.
        float ratio =  (float)Screen.height / SCREEN_HEIGHT_SIMULATE;

        mText = transform.gameObject.GetComponent<GUIText>();
        int orgSize = mText.fontSize;
        mText.fontSize = (int)(ratio*orgSize);

		target = transform.parent;
	}

    public void SetText(string mess)
    {
        if (mText != null)
        {
            mText.text = mess;
            IsNeedChangeText = false;
        }
        else
        {
            // Text set before Start has found the GUIText is kept in currentText and applied on
            // the next Update.
            IsNeedChangeText = true;
        }
        currentText = mess;
    }

    public string Text
    {
        get
        {
            return mText == null ? string.Empty : mText.text;
        }

        set
        {
            if (mText != null)
            {
                mText.text = value;
                IsNeedChangeText = false;
            }
            else
            {
                IsNeedChangeText = true;
            }

            currentText = value;
        }
    }

	public Color Color
	{
		get
		{
			return mText.color;
		}
		set
		{
            if (mText != null)
            {
                mText.color = value;
            }
		}
	}

	
	void Update() {
		if (!IsUpdated || IsUpdateParentPosision)
        {
			// Viewport coordinates run 0..1 across the screen. Unless IsUpdateParentPosision is
			// set, this runs on the first frame only, so later target movement is ignored.
			thisTransform.position = cam.WorldToViewportPoint (target.position + offset+new Vector3(0,0,0.01f));
			IsUpdated = true;
		}

        if (IsNeedChangeText)
        {
            SetText(currentText);
        }
	}
	#endregion
}
