/*
 * Intent items share a description and identifier; handlers take standard event calls, and
 * triggers raise a Trigger event.
 */
using System;

namespace Brivevan.Cs.Lib.Data {
	public interface IIntentItem {
		string Description { get; }
		string Identifier { get; }
	}
  public interface IIntentHandler : IIntentItem {
    void Handle(object sender,EventArgs e);
  }

  public interface IIntentTrigger : IIntentItem
  {
    event EventHandler Trigger;
  } 
}
