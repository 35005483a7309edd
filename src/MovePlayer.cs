using UnityEngine;

public class MovePlayer : MonoBehaviour
{
    private CharacterController controller;
    private Vector3 playerVelocity;
    private bool groundedPlayer;
    private float playerSpeed = 4.0f;
    private float jumpHeight = 0.75f;
    private float gravityValue = -9.81f;
    public Vector3 player_pos;
    public GameObject pause;

    /// <summary>
    /// The controller is added at runtime, so the object must not already carry one.
    /// </summary>
    private void Start()
    {
        // character controller gives properties such as collisions
        controller = gameObject.AddComponent<CharacterController>();
        // A zero minimum lets the small per-frame gravity step register, keeping isGrounded
        // reliable.
        controller.minMoveDistance = 0;
    }

    // Update is called once per frame
    void Update()
    {
        groundedPlayer = controller.isGrounded;
        // checks if velocity is negative, and then sets it to zero if it is. Makes a flatter velocity
        if (groundedPlayer && playerVelocity.y < 0)
        {
            playerVelocity.y = 0f;
        }

        // finds the input and then multiplies the distance in order to make our speed standardized
        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        controller.Move(move * Time.deltaTime * playerSpeed);

        // allows us to turn, but will continue to look forward
        if (move != Vector3.zero)
        {
            // Facing follows raw input, so it snaps instead of turning smoothly.
            gameObject.transform.forward = move;
        }

        // Changes the vertical velocity of player
        if (Input.GetButtonDown("Jump") && groundedPlayer)
        {
            // Gives the launch speed sqrt(-2 g h), which peaks jumpHeight units high.
            playerVelocity.y += Mathf.Sqrt(jumpHeight * -2.0f * gravityValue);
        }

        // gravity is applied every frame, so the player falls after jumping
        playerVelocity.y += gravityValue * Time.deltaTime;
        // A separate second Move handles vertical motion apart from walking.
        controller.Move(playerVelocity * Time.deltaTime);

        player_pos = transform.position;

    }
}
