/*
 * An empty component that declares no fields, methods or behaviour.
 */
using UnityEngine;
using DG.Tweening;

public class Ctrl_BattleR : MonoBehaviour
{
}
