namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.IO;
	using System.Globalization;
	/// <summary>
	///		Parser for the transition element
	/// </summary>
	internal partial class SlideTransition2 : ElementBase
	{
		
		/// <summary>
		/// Constructor for the transition parser.
		/// </summary>
		public SlideTransition2() : base () 
		{
		}
		
		/// <summary>
		/// Constructor for the transition parser.
		/// </summary>
		public SlideTransition2(XmlReader reader) : base(reader)
		{
			// get main and qualified atribute values
			string speedValue = reader.GetAttribute("spd", "");
			// An absent or empty spd attribute leaves the value set by ApplyDefaults, and hasSpeed
			// stays false.
			if(speedValue != null)
			{
				if ( speedValue.Length > 0) 
				{
					this.speed = TransitionSpeedParser.Parse(speedValue);
					hasSpeed = true;
				}
			}
			string advanceClickValue = reader.GetAttribute("advClick", "");
			if(advanceClickValue != null)
			{
				if ( advanceClickValue.Length > 0) 
				{
					// As with spd, an empty advClick attribute counts as absent.
					this.advanceOnClick = BooleanConverter.Parse(advanceClickValue);
					hasAdvanceOnClick = true;
				}
			}
			string advanceTimeValue = reader.GetAttribute("advTm", "");
			if(advanceTimeValue != null)
			{
				if ( advanceTimeValue.Length > 0) 
				{
					// This throws FormatException for non-numeric text and OverflowException for
					// values outside 0 to 4294967295, such as "-1". Leading and trailing white
					// space is accepted.
					this.advanceTime = Convert.ToUInt32(advanceTimeValue, CultureInfo.InvariantCulture);
					// Only this flag makes advTm appear on output. Nothing is written when the
					// attribute is missing or empty.
					hasAdvanceTime = true;
				}
			}
			XmlReader current = reader; 
			bool skipped = false;
			// When the base call returns true, Skip() has already moved the reader to the next
			// sibling node. The skipped flag stops the next pass from calling Read() again and
			// losing that node.
			while(!current.EOF)
			{
				if(skipped == false)
				{
					current.Read(); // move forward, this should be a next element
				}
				skipped = false;
				if(current.NodeType == XmlNodeType.Element)
				{
					// If the base call claims the element, the element and all its children are
					// skipped, so none of the cases below see it.
					skipped = base.ProcessElement(current);
					if(skipped == true)
					{
						current.Skip();
						continue;
					}
					// Any element name not listed here is read past node by node and not stored.
					switch(current.LocalName)
					{ 
						case "blinds" :
						// Each child gets its own subtree reader, so it cannot read past the end
						// of its element. Read() moves that reader onto the element's start tag
						// before the child constructor reads it.
						XmlReader blindsReader = current.ReadSubtree();
						blindsReader.Read();
						this.blinds = new DirectionProperties(blindsReader);
						// Every effect case overwrites transitionKind. If the input holds more
						// than one effect, the last one read decides which effect is written back,
						// although the earlier parsed objects stay in their fields.
						this.transitionKind = TransitionKind.Blinds;
						break;
						case "checker" :
						XmlReader checkerReader = current.ReadSubtree();
						checkerReader.Read();
						this.checker = new DirectionProperties(checkerReader);
						this.transitionKind = TransitionKind.Checker;
						break;
						case "circle" :
						XmlReader circleReader = current.ReadSubtree();
						circleReader.Read();
						this.circle = new SkippedElement(circleReader);
						this.transitionKind = TransitionKind.Circle;
						break;
						case "comb" :
						XmlReader combReader = current.ReadSubtree();
						combReader.Read();
						this.comb = new DirectionProperties(combReader);
						this.transitionKind = TransitionKind.Comb;
						break;
						case "cover" :
						XmlReader coverReader = current.ReadSubtree();
						coverReader.Read();
						this.cover = new ReadingDirection(coverReader);
						this.transitionKind = TransitionKind.Cover;
						break;
						case "cut" :
						XmlReader cutReader = current.ReadSubtree();
						cutReader.Read();
						this.cut = new ThroughBlankSetting(cutReader);
						this.transitionKind = TransitionKind.Cut;
						break;
						case "diamond" :
						XmlReader diamondReader = current.ReadSubtree();
						diamondReader.Read();
						this.diamond = new SkippedElement(diamondReader);
						this.transitionKind = TransitionKind.Diamond;
						break;
						case "dissolve" :
						XmlReader dissolveReader = current.ReadSubtree();
						dissolveReader.Read();
						this.dissolve = new SkippedElement(dissolveReader);
						this.transitionKind = TransitionKind.Dissolve;
						break;
						case "fade" :
						XmlReader fadeReader = current.ReadSubtree();
						fadeReader.Read();
						this.fade = new ThroughBlankSetting(fadeReader);
						this.transitionKind = TransitionKind.Fade;
						break;
						case "newsflash" :
						XmlReader newsflashReader = current.ReadSubtree();
						newsflashReader.Read();
						this.newsflash = new SkippedElement(newsflashReader);
						this.transitionKind = TransitionKind.Newsflash;
						break;
						case "plus" :
						XmlReader plusReader = current.ReadSubtree();
						plusReader.Read();
						this.plus = new SkippedElement(plusReader);
						this.transitionKind = TransitionKind.Plus;
						break;
						case "pull" :
						XmlReader pullReader = current.ReadSubtree();
						pullReader.Read();
						this.pull = new ReadingDirection(pullReader);
						this.transitionKind = TransitionKind.Pull;
						break;
						case "push" :
						XmlReader pushReader = current.ReadSubtree();
						pushReader.Read();
						this.push = new DirectionAttribute(pushReader);
						this.transitionKind = TransitionKind.Push;
						break;
						case "random" :
						XmlReader randomReader = current.ReadSubtree();
						randomReader.Read();
						this.randomEffect = new SkippedElement(randomReader);
						this.transitionKind = TransitionKind.Random;
						break;
						case "randomBar" :
						XmlReader randomBarReader = current.ReadSubtree();
						randomBarReader.Read();
						this.randomBar = new DirectionProperties(randomBarReader);
						this.transitionKind = TransitionKind.RandomBar;
						break;
						// The sound action does not change transitionKind, so it sits alongside
						// whichever effect was chosen.
						case "sndAc" :
						XmlReader soundActionReader = current.ReadSubtree();
						soundActionReader.Read();
						this.soundAction = new SoundTiming(soundActionReader);
						break;
						case "split" :
						XmlReader splitReader = current.ReadSubtree();
						splitReader.Read();
						this.split = new TransitionDirection(splitReader);
						this.transitionKind = TransitionKind.Split;
						break;
						case "strips" :
						XmlReader stripsReader = current.ReadSubtree();
						stripsReader.Read();
						this.strips = new PresentationDirection(stripsReader);
						this.transitionKind = TransitionKind.Strips;
						break;
						case "wedge" :
						XmlReader wedgeReader = current.ReadSubtree();
						wedgeReader.Read();
						this.wedge = new SkippedElement(wedgeReader);
						this.transitionKind = TransitionKind.Wedge;
						break;
						case "wheel" :
						XmlReader wheelReader = current.ReadSubtree();
						wheelReader.Read();
						this.wheel = new WheelTransition(wheelReader);
						this.transitionKind = TransitionKind.Wheel;
						break;
						case "wipe" :
						XmlReader wipeReader = current.ReadSubtree();
						wipeReader.Read();
						this.wipe = new DirectionAttribute(wipeReader);
						this.transitionKind = TransitionKind.Wipe;
						break;
						case "zoom" :
						XmlReader zoomReader = current.ReadSubtree();
						zoomReader.Read();
						this.zoom = new TextDirection(zoomReader);
						this.transitionKind = TransitionKind.Zoom;
						break;
						// The extension list also leaves transitionKind unchanged.
						case "extLst" :
						XmlReader extLstReader = current.ReadSubtree();
						extLstReader.Read();
						this.extLst = new ModifiableExtensionList(extLstReader);
						break;
					}
				}
			}		
		}
		/// <summary>
		/// Callback method to handle processing of the start tag of the element.
		/// </summary>
		protected override void ResetState()
		{
			// advTm has no default value. Clearing the flag means an element read without advTm is
			// written back without it.
			speed = TransitionSpeedParser.GetDefault();
			advanceOnClick = BooleanConverter.Parse("true");
			hasAdvanceTime = false;
		}
		
		/// <summary>
		/// Callback method to handle processing of the end tag of the element.
		/// </summary>
		protected override void InitializeState()
		{
		}

		/// <summary>
		/// Callback method to handle processing of the base attributes of the element if they exist
		/// </summary>
		protected override void ClearState()
		{
		}		
		
		// object to XML methods
		/// <summary>
		/// Method to write an object to a TextWriter
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		/// <param name="elementName">The name of the element to be created</param>
		/// <param name="context">internal state instance used to pass parsing state and other required information</param>
		/// <param name="isRoot">this indicates if the table is to be emited as a root object or as part of a another object</param>
		public override void WriteElement(TextWriter sw, string elementName, WriteContext context, bool isRoot)
		{
			// Elements are always written in the PresentationML 2006 main namespace.
			this.WriteElementCore(sw, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, isRoot);
		}
		
		/// <summary>
		/// Method to write an object to a TextWriter
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		/// <param name="elementName">The name of the element to be created</param>
		/// <param name="context">internal state instance used to pass parsing state and other required information</param>
		public override void WriteElement(TextWriter sw, string elementName, WriteContext context)
		{
			this.WriteElementCore(sw, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public override void WriteAttributes(TextWriter sw)
		{
			// spd is written when the first check passes or when the attribute was present in the
			// input. Because of hasSpeed, a value read from the file is always written back, even
			// if it equals the default.
			if(TransitionSpeedParser.NotEqual(speed, TransitionSpeedParser.GetDefault()) || hasSpeed)
			{
				sw.Write(" spd=\"");
				ElementBase.WriteValue(sw, speed);
				sw.Write("\"");
			}
			// advClick follows the same pattern as spd: it is written when the check passes or
			// when the input carried the attribute.
			if(BooleanConverter.IsTrue(BooleanConverter.NotEqual(advanceOnClick, BooleanConverter.Parse("true"))) || hasAdvanceOnClick)
			{
				sw.Write(" advClick=\"");
				ElementBase.WriteValue(sw, advanceOnClick);
				sw.Write("\"");
			}
			// advTm is written only when flagged, either because it was parsed or because it was
			// copied from a flagged source.
			if(hasAdvanceTime)
			{
				sw.Write(" advTm=\"");
				ElementBase.WriteValue(sw, advanceTime);
				sw.Write("\"");
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public override void WriteChildren(TextWriter sw, WriteContext context)
		{
			// Each effect writer checks transitionKind, so at most one effect element is emitted.
			// That makes the order among the effect calls irrelevant. The sound action and the
			// extension list always come after the effect and in this order, so they must stay
			// last.
			this.WriteBlinds(sw, context);
			this.WriteChecker(sw, context);
			this.WriteCircle(sw, context);
			this.WriteDissolve(sw, context);
			this.WriteComb(sw, context);
			this.WriteCover(sw, context);
			this.WriteCut(sw, context);
			this.WriteDiamond(sw, context);
			this.WriteFade(sw, context);
			this.WriteNewsflash(sw, context);
			this.WritePlus(sw, context);
			this.WritePull(sw, context);
			this.WritePush(sw, context);
			this.WriteRandom(sw, context);
			this.WriteRandomBar(sw, context);
			this.WriteSplit(sw, context);
			this.WriteStrips(sw, context);
			this.WriteWedge(sw, context);
			this.WriteWheel(sw, context);
			this.WriteWipe(sw, context);
			this.WriteZoom(sw, context);
			this.WriteSoundAction(sw, context);
			this.WriteExtLst(sw, context);
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteBlinds(TextWriter sw, WriteContext context)
		{
			// The newline is written whenever the kind matches, even when the field is null. In
			// that case the output gets a bare line break and no element.
			if(transitionKind == TransitionKind.Blinds)
			{
				sw.Write("\n");
				if(blinds != null)
				{
					blinds.Write(sw, "blinds", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteChecker(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Checker)
			{
				sw.Write("\n");
				if(checker != null)
				{
					checker.Write(sw, "checker", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteCircle(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Circle)
			{
				sw.Write("\n");
				if(circle != null)
				{
					circle.Write(sw, "circle", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteDissolve(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Dissolve)
			{
				sw.Write("\n");
				if(dissolve != null)
				{
					dissolve.Write(sw, "dissolve", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteComb(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Comb)
			{
				sw.Write("\n");
				if(comb != null)
				{
					comb.Write(sw, "comb", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteCover(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Cover)
			{
				sw.Write("\n");
				if(cover != null)
				{
					cover.Write(sw, "cover", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteCut(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Cut)
			{
				sw.Write("\n");
				if(cut != null)
				{
					cut.Write(sw, "cut", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteDiamond(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Diamond)
			{
				sw.Write("\n");
				if(diamond != null)
				{
					diamond.Write(sw, "diamond", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteFade(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Fade)
			{
				sw.Write("\n");
				if(fade != null)
				{
					fade.Write(sw, "fade", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteNewsflash(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Newsflash)
			{
				sw.Write("\n");
				if(newsflash != null)
				{
					newsflash.Write(sw, "newsflash", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WritePlus(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Plus)
			{
				sw.Write("\n");
				if(plus != null)
				{
					plus.Write(sw, "plus", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WritePull(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Pull)
			{
				sw.Write("\n");
				if(pull != null)
				{
					pull.Write(sw, "pull", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WritePush(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Push)
			{
				sw.Write("\n");
				if(push != null)
				{
					push.Write(sw, "push", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteRandom(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Random)
			{
				sw.Write("\n");
				if(this.randomEffect != null)
				{
					this.randomEffect.Write(sw, "random", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteRandomBar(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.RandomBar)
			{
				sw.Write("\n");
				if(randomBar != null)
				{
					randomBar.Write(sw, "randomBar", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteSplit(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Split)
			{
				sw.Write("\n");
				if(split != null)
				{
					split.Write(sw, "split", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteStrips(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Strips)
			{
				sw.Write("\n");
				if(strips != null)
				{
					strips.Write(sw, "strips", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteWedge(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Wedge)
			{
				sw.Write("\n");
				if(wedge != null)
				{
					wedge.Write(sw, "wedge", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteWheel(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Wheel)
			{
				sw.Write("\n");
				if(wheel != null)
				{
					wheel.Write(sw, "wheel", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteWipe(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Wipe)
			{
				sw.Write("\n");
				if(wipe != null)
				{
					wipe.Write(sw, "wipe", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteZoom(TextWriter sw, WriteContext context)
		{
			if(transitionKind == TransitionKind.Zoom)
			{
				sw.Write("\n");
				if(zoom != null)
				{
					zoom.Write(sw, "zoom", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteSoundAction(TextWriter sw, WriteContext context)
		{
			// Unlike the effect writers, this writes a newline whenever the method runs, whether
			// or not a sound action exists.
			sw.Write("\n");
			if(soundAction != null)
			{
				soundAction.Write(sw, "sndAc", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		/// <summary>
		/// Method to write an object into a stream
		/// </summary>
		/// <param name="sw">A TextWriter instance used to write the object</param>
		public void WriteExtLst(TextWriter sw, WriteContext context)
		{
			// The newline is written even when extLst is null.
			sw.Write("\n");
			if(extLst != null)
			{
				extLst.Write(sw, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		/// <summary>
		/// This method creates a copy of the current object. 
		/// </summary>
		/// <returns>A copy of the object</returns>
		public SlideTransition2 CloneTransition()
		{
			// The copy starts from the parameterless constructor and then takes each value from
			// this instance, field by field.
			SlideTransition2 copy = new SlideTransition2();
			copy.speed = speed;
			copy.hasSpeed = hasSpeed;
			copy.advanceOnClick = advanceOnClick;
			copy.hasAdvanceOnClick = hasAdvanceOnClick;
			// advanceTime is copied only when flagged. Otherwise the copy keeps its own unflagged
			// state, so an absent advTm stays absent in the copy.
			if(hasAdvanceTime)
			{
				copy.hasAdvanceTime = true;
				copy.advanceTime = advanceTime;
			}
			// Every effect field is copied, not just the one matching transitionKind. A null field
			// stays null in the copy.
			copy.blinds = blinds == null ? null : blinds.CreateCopy();
			copy.checker = checker == null ? null : checker.CreateCopy();
			copy.circle = circle == null ? null : circle.CreateEmpty();
			copy.dissolve = dissolve == null ? null : dissolve.CreateEmpty();
			copy.comb = comb == null ? null : comb.CreateCopy();
			copy.cover = cover == null ? null : cover.CopyDirection();
			copy.cut = cut == null ? null : cut.CloneSettings();
			copy.diamond = diamond == null ? null : diamond.CreateEmpty();
			copy.fade = fade == null ? null : fade.CloneSettings();
			copy.newsflash = newsflash == null ? null : newsflash.CreateEmpty();
			copy.plus = plus == null ? null : plus.CreateEmpty();
			copy.pull = pull == null ? null : pull.CopyDirection();
			copy.push = push == null ? null : push.CreateCopy();
			copy.randomEffect = this.randomEffect == null ? null : this.randomEffect.CreateEmpty();
			copy.randomBar = randomBar == null ? null : randomBar.CreateCopy();
			copy.split = split == null ? null : split.CloneDirection();
			copy.strips = strips == null ? null : strips.Clone();
			copy.wedge = wedge == null ? null : wedge.CreateEmpty();
			copy.wheel = wheel == null ? null : wheel.CloneSpokes();
			copy.wipe = wipe == null ? null : wipe.CreateCopy();
			copy.zoom = zoom == null ? null : zoom.CreateCopy();
			copy.soundAction = soundAction == null ? null : soundAction.Clone();
			copy.extLst = extLst == null ? null : extLst.CloneWithExtensions();
			// transitionKind is copied as well. Without it the copy would keep its own kind and
			// write a different effect, or none.
			copy.transitionKind = transitionKind;
			return copy;
		}
		/// <summary>
		/// This method creates a copy of the current object. 
		/// </summary>
		/// <returns>A copy of the object</returns>
		public override ElementBase CloneElement()
		{
			// Returns the same object as CloneTransition, typed as the base class.
			return CloneTransition();
		}
	}
}
