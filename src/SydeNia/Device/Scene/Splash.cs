/*
 * Loads the Board scene on its first frame update.
 */
using UnityEngine;

namespace SydeNia.Device.Scene
{
	public class Splash : MonoBehaviour
	{
		void Update()
		{
			Application.LoadLevel("Board");
		}
	}
}
