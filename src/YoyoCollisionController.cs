using UnityEngine;

/// <summary>
/// Used to track collisions between player and objects.
/// </summary>
public class YoyoCollisionController : MonoBehaviour
{
    /* Constant used to increment energy when healthy object is collided*/
    private const float HEALTHY_ENERGY_INCREMENT = 5f;
	public GameObject HEALTHY;

	public GameObject JUNK;
	public GameObject COIN;



	private GameObject healthy;
	private GameObject junk;
	private GameObject coin;



	void Start(){
		this.healthy = GameObject.FindGameObjectWithTag("healthysound");
		this.junk = GameObject.FindGameObjectWithTag("junksound");
		this.coin = GameObject.FindGameObjectWithTag("coinsound");


		if (this.healthy == null){
			this.healthy = Instantiate (HEALTHY);
		} 
		if (this.junk == null){
			this.junk = Instantiate (JUNK);

		}

		if(this.coin == null){
			this.coin = Instantiate (COIN);
		}

	}

    /// <summary>
    /// Call when collision happens
    /// </summary>
    /// <param name="other"></param>
    void OnTriggerEnter(Collider other)
    {

        string otherName = other.gameObject.name.Replace("(Clone)", string.Empty);
        switch (otherName)
        {
            //Collision with healthy objects
            case "H1":
            case "H2":
            case "H3":
            case "H4":

			//play healthy food sound
			this.healthy.audio.Play();
			if (YoyoState.YenergyBar != YoyoState.YMaxEnergy){
					YoyoState.YenergyBar += HEALTHY_ENERGY_INCREMENT;
					print("Energy: " + YoyoState.YenergyBar);
				}
                other.gameObject.SetActive(false);
                YoyoState.YhealthyCollection++;
                break;
            //Collision with unhealthy objects
            case "U1":
            case "U2":
            case "U3":
            case "U4":
			//play junk food sound
			this.junk.audio.Play();
			YoyoState.YspeedDrop = true;
                YoyoState.YfatnessRise = true;
				print("Fatness: " + YoyoState.YfatnessLevel);
                Destroy(other.gameObject);
                YoyoState.YunhealthyCollection++;
                break;
            case "Coin":
                //play coin sound
                this.coin.audio.Play();
				YoyoState.Ycoins++;
					print("Coin: " +YoyoState.Ycoins);
				Destroy(other.gameObject);
                break;
        }
    }
}
