using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
	/// <summary>
	/// Walks the player by the Horizontal and Vertical axes; still while immobile, reversed while
	/// the controls are switched, at half speed while poisoned.
	/// </summary>
	public class FirstPersonController : MonoBehaviour
	{
		public bool playerImmobile;
		public bool isPoisoned;
		public float walkSpeed = 2f;
		bool controlsSwitched;

		public void SwitchControls()
		{
			controlsSwitched = true;
		}

		public void FixControls()
		{
			controlsSwitched = false;
		}

		void Update()
		{
			if (playerImmobile) return;
			float step = walkSpeed * Time.deltaTime;
			if (controlsSwitched) step = -step;
			if (isPoisoned) step /= 2;
			transform.position += new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * step;
		}
	}
}
