/*
 * Moves a popup through a small state machine. Show sets BeginShow, restarts scale from zero and
 * activates the object, and Update then eases the scale toward 1 and switches to Active once it
 * gets there. Hide sets BeginHide, which Update turns into Inactive by deactivating the object.
 * Start applies defaultState, so a popup begins hidden unless it is configured otherwise.
 */
using UnityEngine;

public class PopupBase : MonoBehaviour
{
    public PopupState state;

    public PopupState defaultState = PopupState.BeginHide;
    [HideInInspector]
    public float scale;
    [HideInInspector]
    public float velocity;

    [HideInInspector]
    public float smoothTime = 0.1f;

    void Awake()
    {

    }

    public virtual void Start()
    {
        state = defaultState;

        if (state == PopupState.BeginHide)
        {
            Hide();
        }

        else if (state == PopupState.BeginShow)
        {
            Show();
        }
    }

    public virtual void Init()
    {

    }

    public virtual void Hide()
    {
        state = PopupState.BeginHide;
    }

    public virtual void Show()
    {
        state = PopupState.BeginShow;

        scale = 0.0f;

        scale = Mathf.SmoothDamp(scale, 1.0f, ref velocity, smoothTime);
        transform.localScale = Vector3.one * scale;

        gameObject.SetActive(true);
    }

    public virtual void Update()
    {
        switch (state)
        {
            case PopupState.BeginShow:

                scale = Mathf.SmoothDamp(scale, 1.0f, ref velocity, smoothTime);
                transform.localScale = Vector3.one * scale;

                if (scale >= 1.0f)
                {
                    state = PopupState.Active;
                    return;
                }

                break;

            case PopupState.BeginHide:

                // Deactivating the object stops further Update calls, so nothing more happens
                // until Show reactivates it.
                state = PopupState.Inactive;
                gameObject.SetActive(false);

                break;
        }
    }
}
