using UnityEngine;

/// <summary>
/// Attaching this script to a camera will make it considered to be a part of the specified viewport.
/// In case of a 2D game following these steps should let you set up a viewports that scale with the screen and has the specified aspect ratio:
/// 1. Find the four corner points of the viewport (where you want the top left corner of the viewport to be, where you want the bottom right corner to be, etc).
/// 2. Create 2D colliders for your camera to use as viewport edges. You can make them invisible by using the invisible shader: create material -> shader -> unlit -> invisible.
/// 3. Keep each collider edge aligned with the previously calculated viewport corners.
/// After following these steps the viewport should scale with the screen in a way that preserves its aspect ratio.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(UnityEngine.Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    /// <summary>
    /// Target camera controlled by this viewport.
    /// If not specified then Camera.main will be used.
    /// It's possible to have a chain of viewports, where one viewport is the target of another viewport, but keep in mind this will add an extra frame of lag to the target camera.
    /// </summary>

    public Camera sourceCamera;

    /// <summary>
    /// Top-left reference point. If set, this transform will be used to determine the viewport's starting corner.
    /// </summary>

    public Transform topLeft;

    /// <summary>
    /// Bottom-right point. If set, this transform will be used to determine the viewport's ending corner.
    /// </summary>

    public Transform bottomRight;

    public float fullSize = 1f;
    Camera mCam;
    
    void Start()
    {
        mCam = GetComponent<Camera>();
        
        if (sourceCamera == null)
        {
            sourceCamera = Camera.main;
        }
    }
    
    void LateUpdate()
    {
        // Camera rect and size are only updated while both markers are set; otherwise they keep
        // their last values.
        if (topLeft != null && bottomRight != null)
        {
            var tl = sourceCamera.WorldToScreenPoint(this.topLeft.position);
            var br = sourceCamera.WorldToScreenPoint(this.bottomRight.position);
            // Screen pixels become normalized viewport units with a bottom-left origin. On a
            // 1000x500 screen with tl at (100,400) and br at (600,100), the rect is x 0.1, y 0.2,
            // width 0.5, height 0.6.
            Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
            // Orthographic size scales with the rect's height, so fullSize applies when the
            // viewport fills the screen height.
            float s = fullSize * rect.height;
            
            if (rect != mCam.rect)
            {
                mCam.rect = rect;
            }
            
            if (mCam.orthographicSize != s)
            {
                mCam.orthographicSize = s;
            }
        }
    }
}
