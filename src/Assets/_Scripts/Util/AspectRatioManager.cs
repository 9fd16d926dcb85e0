/*
 * On Awake, picks one of four layout bands from the screen's aspect ratio and computes a scale
 * against that band's reference resolution. It adds the matching per-aspect components and tells
 * ImageManager the aspect and resolution tier. The getters only return what SetScale stored, so
 * they hold defaults or null until Awake has run.
 */
using UnityEngine;

[System.Serializable]
public class AspectRatioManager : MonoBehaviour {
	
	private Vector3 scale;
	
	private Matrix4x4 matrix;

	private ARMenusBase menusBase;

	private ARIntermisionBase intermisionBase;

	private AROtrosBase otrosBase;

	private ARConvBase convBase;

	public virtual void Awake() {
		SetScale();
	}
	
	private void SetScale() {

		float desiredHeight = Screen.height;
		float desiredWidth = Screen.width;

		float aspectRatio = desiredWidth / desiredHeight;

		// Portrait screens are swapped so the ratio is always long side over short side, and the
		// scale below uses landscape terms.
		if (desiredHeight > desiredWidth) {
			float tmp = desiredHeight;
			desiredHeight = desiredWidth;
			desiredWidth = tmp;

			aspectRatio = desiredWidth / desiredHeight;
		}

		// 16:9
		if (aspectRatio >= 1.7f) {
			// Example: 1920x1080 gives a ratio of 1.78, landing here, with a scale of about (1.69,
			// 1.69), from 1920/1136 and 1080/640.
			scale = new Vector3(desiredWidth / 1136.0f, desiredHeight / 640.0f, 1.0f);
			menusBase = (ARMenus16x9)(gameObject.AddComponent(typeof(ARMenus16x9)));
			intermisionBase = (ARIntermision16x9)(gameObject.AddComponent(typeof(ARIntermision16x9)));
			otrosBase = (AROtros16x9)(gameObject.AddComponent(typeof(AROtros16x9)));
			convBase = (ARConv16x9)(gameObject.AddComponent(typeof(ARConv16x9)));
			ImageManager.SetAspect("16-9");
		}
		// 16:10
		else if (aspectRatio >= 1.58f) {
			scale = new Vector3(desiredWidth / 1024.0f, desiredHeight / 640.0f, 1.0f);
			menusBase = (ARMenus16x10)(gameObject.AddComponent(typeof(ARMenus16x10)));
			intermisionBase = (ARIntermision16x10)(gameObject.AddComponent(typeof(ARIntermision16x10)));
			otrosBase = (AROtros16x10)(gameObject.AddComponent(typeof(AROtros16x10)));
			convBase = (ARConv16x10)(gameObject.AddComponent(typeof(ARConv16x10)));
			ImageManager.SetAspect("16-10");
		}
		// 3:2
		else if (aspectRatio >= 1.48f) {
			scale = new Vector3(desiredWidth / 960.0f, desiredHeight / 640.0f, 1.0f);
			menusBase = (ARMenus3x2)(gameObject.AddComponent(typeof(ARMenus3x2)));
			intermisionBase = (ARIntermision3x2)(gameObject.AddComponent(typeof(ARIntermision3x2)));
			otrosBase = (AROtros3x2)(gameObject.AddComponent(typeof(AROtros3x2)));
			convBase = (ARConv3x2)(gameObject.AddComponent(typeof(ARConv3x2)));
			ImageManager.SetAspect("3-2");
		}
		// 4:3
		else {
			// Any ratio below 1.48 lands here; 1024x768 gives 1.33 and a scale of exactly (1, 1).
			scale = new Vector3(desiredWidth / 1024.0f, desiredHeight / 768.0f, 1.0f);
			menusBase = (ARMenus4x3)(gameObject.AddComponent(typeof(ARMenus4x3)));
			intermisionBase = (ARIntermision4x3)(gameObject.AddComponent(typeof(ARIntermision4x3)));
			otrosBase = (AROtros4x3)(gameObject.AddComponent(typeof(AROtros4x3)));
			convBase = (ARConv4x3)(gameObject.AddComponent(typeof(ARConv4x3)));
			ImageManager.SetAspect("4-3");
		}
		
		// Only the x scale decides the tier: at or below the reference width images use tier 1,
		// and wider screens use tier 2, so 1024x768 gets 1 and 1920x1080 gets 2.
		if (scale.x <= 1.0f) {
			ImageManager.SetResolution(1);
		} else {
			ImageManager.SetResolution(2);
		}

		matrix = Matrix4x4.Scale(scale);
	}
	
	public virtual Vector3 GetScale() {
		return scale;
	}
	
	public virtual Matrix4x4 GetMatrix() {
		return matrix;
	}

	public virtual ARMenusBase GetMenusAspectRatio() {
		return menusBase;
	}

	public virtual ARIntermisionBase GetIntermisionAspectRatio() {
		return intermisionBase;
	}

	public virtual AROtrosBase GetOtrosAspectRatio() {
		return otrosBase;
	}

	public virtual ARConvBase GetConvAspectRatio() {
		return convBase;
	}
}
