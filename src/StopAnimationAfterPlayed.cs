using UnityEngine;

public class StopAnimationAfterPlayed : MonoBehaviour
{
    private Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    /// <summary>
    /// Clears the start trigger so the animation does not play again.
    /// </summary>
    public void ResetAnimatorTrigger()
    {
        animator.ResetTrigger("startAnimation");
    }
}
