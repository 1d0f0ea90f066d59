/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
using DG.Tweening;
using System.Security.Cryptography;

public class pop_soul_mode : MonoBehaviour
{
}
