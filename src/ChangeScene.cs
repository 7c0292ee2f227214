using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeScene : MonoBehaviour {


    // Use this for initialization
    void Start()
    {    
      
	}


    // Update is called once per frame
    void Update()
    {

    }
	
    /// <summary>
    /// The scene names must match the names in the build settings.
    /// </summary>
    public void ChangeBallScene()
    { 
        SceneManager.LoadScene("SelectBallScene");

    }

    public void GameScene()
    {
        SceneManager.LoadScene("Gonaldo_GameScene");
    }



  

}
