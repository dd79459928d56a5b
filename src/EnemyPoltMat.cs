/*
 * Plays a one-time dissolve on the goEnemy Image's material. Update starts the coroutine once; the
 * coroutine lowers a shader float from 1.0 to about 0.1 in ten 0.05-second steps, holds it for two
 * seconds, then sets it back to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 材质闪烁
/// </summary>
public class EnemyPoltMat : MonoBehaviour
{
    public GameObject goEnemy;

    public bool Singe = true;   //作用 第一次调用

    void Update()
    {
        if (Time.frameCount % 10 == 0)
        {
            if (Singe)
            {
                StartCoroutine("GameObjMat");
                // Clearing the flag stops later frames from starting the coroutine again.
                Singe = false;
            }
        }
    }

    IEnumerator GameObjMat()
    {
        Material MatHurt = goEnemy.GetComponent<Image>().material;
        float floMat = 1.0f;
        for (int i = 0; i < 10; i++)
        {
            yield return new WaitForSeconds(0.05f);
            MatHurt.SetFloat("_Destroyer_Value_1", floMat);
            floMat -= 0.1f;
        }
        yield return new WaitForSeconds(2f);
        MatHurt.SetFloat("_Destroyer_Value_1", 1);
    }

}
