/*
 * Hosts a normal and an event PvP rating panel in one popup and sizes the frame to the panels in
 * use. SetNormalRating and SetEventRating each activate their own panel and fill it. Shrink then
 * compacts the frame unless both panels are active. Hidden moves the window aside and remembers
 * its position so Show can restore it, and the detail panel calls Hidden before it opens a ranking
 * list. The close button, or Android back, destroys the window once.
 */
using SolteRex;
using UnityEngine;

public class PvPRatingDetailWindow : MonoBehaviour
{
    [SerializeField]
    PvPRatingDetail normalDetail;

    [SerializeField]
    PvPRatingDetail eventDetail;

    [SerializeField]
    GameObject closeButton;

    public float detailPositionY = 24.0f;

    public Vector3 ShrinkSize;

    /// <summary>
    /// Null until Hidden first runs; Show needs it set and only logs an error otherwise.
    /// </summary>
    Vector3? hiddenPrevLocalPos;

    public void Hidden()
    {
        hiddenPrevLocalPos = transform.localPosition;
        // Keeps z so draw depth is unchanged while the window sits 3000 units along x.
        transform.localPosition = new Vector3(3000, 0f, transform.localPosition.z);
    }

    public void Show()
    {
        if (hiddenPrevLocalPos == null)
        {
            Debug.LogError("hiddenPrevLocalPos is null");
            return;
        }

        transform.localPosition = hiddenPrevLocalPos.Value;
    }

    public void SetNormalRating(
        CharacterUID viewCharacterUID,
        PvPScheduleId scheduleId,
        PvPRank rank,
        PvPRatingPoint point,
        string contestName,
        PvPContestPointRankData contestPointRankData
    )
    {
        normalDetail.gameObject.SetActive(true);
        normalDetail.Set(viewCharacterUID, scheduleId, rank, point, contestName, contestPointRankData);
    }

    public void SetEventRating(
        CharacterUID viewCharacterUID,
        PvPScheduleId scheduleId,
        PvPRank rank,
        PvPRatingPoint point,
        string contestName,
        PvPContestPointRankData contestPointRankData
    )
    {
        eventDetail.gameObject.SetActive(true);
        eventDetail.Set(viewCharacterUID, scheduleId, rank, point, contestName, contestPointRankData);
    }

    void Awake()
    {
        if (normalDetail == null)
        {
            Debug.LogError("normalDetail don't assign.");
        }

        if (eventDetail == null)
        {
            Debug.LogError("eventDetail don't assign.");
        }
    }

    void Start()
    {
        UIMixedEventListener
            .Get(closeButton)
            .SetClickOrAndroidbackOnce(go => { GameObject.Destroy(gameObject); });
    }

    public void Shrink()
    {
        // With both panels shown the full size is kept. With neither shown, the frame still
        // shrinks but no panel is moved.
        if (normalDetail.gameObject.activeSelf && eventDetail.gameObject.activeSelf)
            return;

        var background = UnityExtensions.FindChildObject(gameObject, "Background");
        // Each call subtracts ShrinkSize again. For ShrinkSize (0, 100, 0), the background loses
        // 100 in y scale, the title and close button move down 50, and the record button moves up
        // 50.
        background.transform.localScale -= ShrinkSize;

        var titleObj = UnityExtensions.FindChildObject(gameObject, "Title");
        var titleOffset = ShrinkSize / 2f;
        titleObj.transform.localPosition -= titleOffset;

        var buttonObj = UnityExtensions.FindChildObject(gameObject, "RecordButton");
        buttonObj.transform.localPosition += titleOffset;

        closeButton.transform.localPosition -= titleOffset;

        if (normalDetail.gameObject.activeSelf)
        {
            normalDetail.transform.localPosition = new Vector3(
                normalDetail.transform.localPosition.x,
                detailPositionY,
                normalDetail.transform.localPosition.z);
        }
        else if (eventDetail.gameObject.activeSelf)
        {
            eventDetail.transform.localPosition = new Vector3(
                eventDetail.transform.localPosition.x,
                detailPositionY,
                eventDetail.transform.localPosition.z);
        }
    }
}
