/*
 * Activates the assigned spawner object when this component starts during play.
 */
using UnityEngine;

public class EnableSpawnerOnStart : MonoBehaviour
{
	[SerializeField] private GameObject _spawner;

	void Start()
	{
		if (Application.isPlaying == true)
		{
			_spawner.SetActive(true);
		}
	}
}
