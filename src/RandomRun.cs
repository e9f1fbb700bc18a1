/*
 * Once Run is called, walks the object toward a random point on the X-Z plane and picks a new
 * point whenever it comes within 1.3 units.
 */
using UnityEngine;

public class RandomRun : MonoBehaviour
{
	public Vector3 mEndPos = new Vector3(50.0f, 0.0f, 0.0f);
	public float mSpeed = 2.0f;
	
	Vector3	normalizeSpeed;
	bool runAble;
	
	// Use this for initialization
	void Awake()
	{
	
	}
	
	// Use this for initialization
	void Start()
	{

	}
	
	void LateUpdate()
	{
		if (!runAble)
			return;
		transform.LookAt(mEndPos);
		float dis = Mathf.Abs(Vector3.Distance(mEndPos, transform.position));
		if (dis >= 1.3f)
		{
			transform.position += normalizeSpeed * mSpeed * Time.deltaTime;
		}
		else
		{
			Run();
		}
	}

	public void Run()
	{
		// The int overload gives whole numbers from -10 to 9; y keeps its previous value.
		mEndPos.x = Random.Range(-10, 10);
		mEndPos.z = Random.Range(-10, 10);

		// The direction is fixed here and not recomputed each frame.
		normalizeSpeed = Vector3.Normalize((mEndPos - transform.position));
		runAble = true;
	}
}
