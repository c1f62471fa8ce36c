/*
 * Keeps a growing list of game events and polls them. Tutorial events are chosen by page number,
 * and dialog events are chosen by the engine's current game id. Every later call to
 * CheckGameEvents asks each stored event to check its condition. Nothing here removes events, so
 * calling an Add method twice for the same page or id stores two events, and both are polled.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameEvents
{

    /// <summary>
    /// Holds the events in the order they were added, which is also the order CheckGameEvents polls
    /// them.
    /// </summary>
    private List<GameEvent> events;


    public GameEvents()
    {
        events = new List<GameEvent>();
    }

    /// <summary>
    /// Pages 0 to 2, 8 and 9 use the generic tutorial event with a condition time: -1 for pages 0
    /// and 8, and 0.25 for page 9. Other pages up to 15 use a page-specific class that sets no time
    /// here. A page outside 0 to 15 adds nothing.
    /// </summary>
    public void AddTutorialEvent(int page)
    {
        GameEventTutorial e;

        switch (page)
        {

            case 0:
                e = new GameEventTutorial();
                e.SetPage(page);
                e.InitConditionTime(-1);
                events.Add(e);
                break;

            case 1:
                e = new GameEventTutorial();
                e.SetPage(page);
                e.InitConditionTime(1);
                events.Add(e);
                break;

            case 2:
                e = new GameEventTutorial();
                e.SetPage(page);
                e.InitConditionTime(2);
                events.Add(e);
                break;

            case 3:
                var e3 = new GameEventTutorialPage3();
                e3.SetPage(page);
                events.Add(e3);
                break;

            case 4:
                var e4 = new GameEventTutorialPage4();
                e4.SetPage(page);
                events.Add(e4);
                break;

            case 5:
                var e5 = new GameEventTutorialPage5();
                e5.SetPage(page);
                events.Add(e5);
                break;

            case 6:
                var e6 = new GameEventTutorialPage6();
                e6.SetPage(page);
                events.Add(e6);
                break;

            case 7:
                var e7 = new GameEventTutorialPage7();
                e7.SetPage(page);
                events.Add(e7);
                break;

            case 8:
                e = new GameEventTutorial();
                e.SetPage(page);
                e.InitConditionTime(-1);
                events.Add(e);
                break;

            case 9:
                e = new GameEventTutorial();
                e.SetPage(page);
                e.InitConditionTime(0.25f);
                events.Add(e);
                break;

            case 10:
                // From page 10 to 13, the class name is one lower than the page, while SetPage
                // still gets the real page number.
                var e10 = new GameEventTutorialPage9();
                e10.SetPage(page);
                events.Add(e10);
                break;

            case 11:
                var e11 = new GameEventTutorialPage10();
                e11.SetPage(page);
                events.Add(e11);
                break;

            case 12:
                var e12 = new GameEventTutorialPage11();
                e12.SetPage(page);
                events.Add(e12);
                break;

            case 13:
                var e13 = new GameEventTutorialPage12();
                e13.SetPage(page);
                events.Add(e13);
                break;


            case 14:
                var e14 = new GameEventTutorialPageIslandValue();
                e14.SetPage(page);
                events.Add(e14);
                break;

            case 15:
                var e15 = new GameEventTutorialPageWarrior();
                e15.SetPage(page);
                events.Add(e15);
                break;


        }
    }

    /// <summary>
    /// Only game ids 3, 4 and 9 add an event, and each map number is the id plus one, so id 3 gives
    /// GameEventMap04. Any other id adds nothing.
    /// </summary>
    public void AddDialogEvent()
    {
        switch (SeaEmpire3Engine.currentGameId)
        {
            case 3:
                events.Add(new GameEventMap04());
                break;
            case 4:
                events.Add(new GameEventMap05());
                break;

            case 9:
                events.Add(new GameEventMap10());
                break;

        }
    }

    /// <summary>
    /// If a CheckCondition call leads back into an Add method, the list changes during the foreach,
    /// and the enumerator throws InvalidOperationException.
    /// </summary>
    public void CheckGameEvents()
    {
        foreach (GameEvent e in events)
        {
            e.CheckCondition();
        }
    }


}
