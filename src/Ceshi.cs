/*
 * Provides a public AAA method that prints a fixed message through print.
 */
using UnityEngine;

public class Ceshi : MonoBehaviour 
{
	void Update () 
	{

	}

    public void AAA()
    {
        print ("管用");
    }
}
