/*
 * Raises DocumentClosed only once a Word document has really closed, using three application
 * events that share the PendingRequest state. DocumentBeforeClose just records the document's name
 * and the open-document count, since the close can still be abandoned after that event. The next
 * window activation raises the event only if the count has dropped, and it clears the record
 * either way. Losing the window while a single document is open is reported at once.
 */
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;

namespace WordDesigner.Net
{
	public sealed class DocumentClosedMonitor
	{
		#region EVENTS
		public event EventHandler<DocumentClosedEventArgs> DocumentClosed;
		#endregion

		public DocumentClosedMonitor(Application application)
		{
			Application = application;
			Application.DocumentBeforeClose += Application_DocumentBeforeClose;
			Application.WindowActivate += Application_DocumentActivate;
			Application.WindowDeactivate += Application_DocumentDeactivate;
		}

		#region PROPERTIES

		public Application Application { get; private set; }
		/// <summary>
		/// Set by each close request that arrives uncancelled, and cleared on every activation, so
		/// an old request never carries over to a later one.
		/// </summary>
		private CloseRequestInfo PendingRequest { get; set; }

		#endregion

		#region DOCUMENT EVENT HANDLERS

		private void Application_DocumentDeactivate(Document doc, Window window)
		{
			// With one document open, losing its window counts as that document closing. The event
			// uses that document's own name and does not look at PendingRequest.
			if (Application.Documents.Count == 1) {
				PendingRequest = null;
				OnDocumentClosed(new DocumentClosedEventArgs(doc.Name));
			}
		}

		private void Application_DocumentBeforeClose(Document doc, ref bool cancel)
		{
			if (!cancel) {
				PendingRequest = new CloseRequestInfo(doc.Name, Application.Documents.Count);
			}
		}

		private void Application_DocumentActivate(Document doc, Window window)
		{
			// Example: the close was requested with 3 documents open. If 2 remain at the next
			// activation, the recorded name is reported; with 3 still open, the request is
			// dropped.
			bool closeConfirmed = (PendingRequest != null) && (Application.Documents.Count < PendingRequest.DocumentCount);

			if (closeConfirmed) {
				var args = new DocumentClosedEventArgs(PendingRequest.DocumentName);
				PendingRequest = null;
				OnDocumentClosed(args);
			}
			else {
				PendingRequest = null;
			}
		}

		#endregion

		#region EVENT HANDLERS
		private void OnDocumentClosed(DocumentClosedEventArgs e)
		{
			if (DocumentClosed != null) {
				DocumentClosed(this, e);
			}
		}

		#endregion

		internal class CloseRequestInfo 
		{
			public CloseRequestInfo(string name, int count)
			{
				DocumentName = name;
				DocumentCount = count;
			}

			public string DocumentName { get; set; }
			public int DocumentCount { get; set; }
		}
	}
}
