/*
 * Each LateUpdate shifts this object's x by the target's x movement since the previous frame,
 * divided by (1 - rate)/100; y and z stay as they are.
 */
using UnityEngine;

public class Parallax : MonoBehaviour {

	public Transform target;
	
	[Range(-10000, 10000)]
	public float rate;
	
	private Transform objTransform;
	private float m_targetLastX;

	private void Awake() {
	
		objTransform = transform;
		m_targetLastX = target.position.x;
	

	}
	
	private void LateUpdate() {
		
		var x = objTransform.position.x + ((target.position.x - m_targetLastX)) / ((1 - rate)/100);

		// At rate 1 the divisor is zero, so x is not finite and is forced to 0.
		if (float.IsNaN(x) || float.IsInfinity(x))
		{
			x = 0;
		}
		
		objTransform.position = new Vector3(x, objTransform.position.y, objTransform.position.z);


		m_targetLastX = target.position.x;
	}
}
