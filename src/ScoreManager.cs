/*
 * An empty behaviour; the tests read only its inherited enabled flag.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {
}
