/*
 * Turns a raycast hit on a target into points for the object named "GameManager", which Awake
 * finds. A plain target gives 100 plus the distance to the manager for a sphere-collider hit,
 * counted as a bulls-eye, or 50 plus that distance otherwise. A wheel target adds that distance to
 * a ring score.
 */
using UnityEngine;

public class HitableObjects : MonoBehaviour {
	public bool isWheel = false;

	GameManager _GM;

	// Use this for initialization
	void Awake () {
	
		_GM = GameObject.Find ("GameManager").GetComponent <GameManager> ();

	}
	void Update(){
	
	}

	public void CalculateScore (RaycastHit hit) {

		if(!isWheel)
		{
			if (hit.collider.GetType().ToString() == "UnityEngine.SphereCollider") {
				_GM.AddScore(100 + (int)Vector3.Distance(_GM.gameObject.transform.position , this.transform.position) , true);
			}else {
				_GM.AddScore (50+ (int)Vector3.Distance(_GM.gameObject.transform.position , this.transform.position) ,false);
			}

		}
		else
		{
			// Only the innermost ring scores above 95, so only that ring counts as a bulls-eye.
			if(calculateScore(Vector3.Distance(hit.point , this.transform.position)) > 95)
			{
				_GM.AddScore ((int)Vector3.Distance(_GM.gameObject.transform.position , this.transform.position) + calculateScore(Vector3.Distance(hit.point , this.transform.position)) , true);
			}
			else
			{
				_GM.AddScore ((int)Vector3.Distance(_GM.gameObject.transform.position , this.transform.position) +calculateScore(Vector3.Distance(hit.point , this.transform.position)) , false);
			}
			print (Vector3.Distance(hit.point , this.transform.position));

		}
	
	}

	/// <summary>
	/// Maps the distance from the centre to a ring score from 10 to 100; for example, 0.3 lies
	/// between 0.25 and 0.31 and returns 70.
	/// </summary>
	public int calculateScore(float distance)
	{
		if(distance > 0.65f)
		{
			return 10;
		}
		else if(distance < 0.65f && distance > 0.57f)
		{
			return 20;
		}
		else if(distance < 0.57f && distance > 0.50f)
		{
			return 30;
		}
		else if(distance < 0.50f && distance > 0.43f)
		{
			return 40;
		}
		else if(distance < 0.43f && distance > 0.37f)
		{
			return 50;
		}
		else if(distance < 0.37f && distance > 0.31f)
		{
			return 60;
		}
		else if(distance < 0.31f && distance > 0.25f)
		{
			return 70;
		}
		else if(distance < 0.25f && distance > 0.19f)
		{
			return 80;
		}
		else if(distance < 0.19f && distance > 0.15f)
		{
			return 90;
		}
		else if(distance < 0.15 )
		{
			return 100;
		}
		return 10;
	}
}
