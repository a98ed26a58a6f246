/*
 * Keeps form references to picture boxes behind properties so that replacing a control also moves
 * its VisibleChanged subscriptions. The setters of PictureBox147 to PictureBox159, odd numbers
 * only, route visibility changes to both pcbLPT3_VisibleChanged and pcbLPT2_VisibleChanged. The
 * setters of PictureBox161 to PictureBox179, odd numbers only, route them to
 * pcbLPT3_VisibleChanged alone. The even-numbered properties and everything from PictureBox181 on
 * only store the reference. Each setter is synchronized on the form instance, while getters return
 * the backing field without taking that lock.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LPTPortINPOUT
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Every reassignment here first unhooks both handlers from the old control and then hooks
		/// them onto the new one. If PictureBox147 holds box A and is then set to box B, A stops
		/// raising into either handler and B raises into both. If it is set to A a second time, the
		/// removals run before the additions, so A ends with one subscription per handler rather
		/// than two.
		/// </summary>
		internal virtual PictureBox PictureBox147
		{
			// The read skips the lock the setter takes, so a reader on another thread may see the
			// old or the new control while an assignment is in progress.
			get => _PictureBox147;

			// On an instance member, Synchronized locks the Form1 instance for the whole setter.
			// Two concurrent assignments therefore cannot interleave their detach and attach steps
			// and leave a handler on a control that is no longer stored.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The old control is unhooked before the field is overwritten, because afterwards
				// nothing here still refers to it. Skipping this step would let a discarded box
				// keep calling the handlers whenever its Visible value changes.
				if (_PictureBox147 != null)
				{
					_PictureBox147.VisibleChanged -= pcbLPT3_VisibleChanged;
					// Removing a delegate that was never added does nothing, so this pair is
					// harmless even if the old control was wired some other way.
					_PictureBox147.VisibleChanged -= pcbLPT2_VisibleChanged;
				}
				// From here on the getter returns the new control, even though its handlers are
				// not attached until the lines below.
				_PictureBox147 = value;
				// A null value clears the reference. The previous control has already been
				// unhooked and nothing new is wired, so setting null fully disconnects this slot.
				if (_PictureBox147 != null)
				{
					// Delegates run in the order they were added, so when this box's visibility
					// changes pcbLPT3_VisibleChanged runs before pcbLPT2_VisibleChanged.
					// Reordering these two lines reverses that sequence.
					_PictureBox147.VisibleChanged += pcbLPT3_VisibleChanged;
					_PictureBox147.VisibleChanged += pcbLPT2_VisibleChanged;
				}
			}
		}

		/// <summary>
		/// Plain setter with no event wiring: showing or hiding this box calls neither
		/// VisibleChanged handler in this partial class, unlike its odd-numbered neighbours.
		/// </summary>
		internal virtual PictureBox PictureBox148
		{
			get => _PictureBox148;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Whatever handlers the previous control carries stay on it, because this setter
				// never touches events.
				_PictureBox148 = value;
			}
		}

		internal virtual PictureBox PictureBox149
		{
			get => _PictureBox149;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox149 != null)
				{
					_PictureBox149.VisibleChanged -= pcbLPT3_VisibleChanged;
					_PictureBox149.VisibleChanged -= pcbLPT2_VisibleChanged;
				}
				_PictureBox149 = value;
				if (_PictureBox149 != null)
				{
					_PictureBox149.VisibleChanged += pcbLPT3_VisibleChanged;
					_PictureBox149.VisibleChanged += pcbLPT2_VisibleChanged;
				}
			}
		}

		internal virtual PictureBox PictureBox150
		{
			get => _PictureBox150;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox150 = value;
			}
		}

		internal virtual PictureBox PictureBox151
		{
			get => _PictureBox151;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox151 != null)
				{
					_PictureBox151.VisibleChanged -= pcbLPT3_VisibleChanged;
					_PictureBox151.VisibleChanged -= pcbLPT2_VisibleChanged;
				}
				_PictureBox151 = value;
				if (_PictureBox151 != null)
				{
					_PictureBox151.VisibleChanged += pcbLPT3_VisibleChanged;
					_PictureBox151.VisibleChanged += pcbLPT2_VisibleChanged;
				}
			}
		}

		internal virtual PictureBox PictureBox152
		{
			get => _PictureBox152;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox152 = value;
			}
		}

		internal virtual PictureBox PictureBox153
		{
			get => _PictureBox153;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox153 != null)
				{
					_PictureBox153.VisibleChanged -= pcbLPT3_VisibleChanged;
					_PictureBox153.VisibleChanged -= pcbLPT2_VisibleChanged;
				}
				_PictureBox153 = value;
				if (_PictureBox153 != null)
				{
					_PictureBox153.VisibleChanged += pcbLPT3_VisibleChanged;
					_PictureBox153.VisibleChanged += pcbLPT2_VisibleChanged;
				}
			}
		}

		internal virtual PictureBox PictureBox154
		{
			get => _PictureBox154;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox154 = value;
			}
		}

		internal virtual PictureBox PictureBox155
		{
			get => _PictureBox155;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox155 != null)
				{
					_PictureBox155.VisibleChanged -= pcbLPT3_VisibleChanged;
					_PictureBox155.VisibleChanged -= pcbLPT2_VisibleChanged;
				}
				_PictureBox155 = value;
				if (_PictureBox155 != null)
				{
					_PictureBox155.VisibleChanged += pcbLPT3_VisibleChanged;
					_PictureBox155.VisibleChanged += pcbLPT2_VisibleChanged;
				}
			}
		}

		internal virtual PictureBox PictureBox156
		{
			get => _PictureBox156;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox156 = value;
			}
		}

		internal virtual PictureBox PictureBox157
		{
			get => _PictureBox157;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox157 != null)
				{
					_PictureBox157.VisibleChanged -= pcbLPT3_VisibleChanged;
					_PictureBox157.VisibleChanged -= pcbLPT2_VisibleChanged;
				}
				_PictureBox157 = value;
				if (_PictureBox157 != null)
				{
					_PictureBox157.VisibleChanged += pcbLPT3_VisibleChanged;
					_PictureBox157.VisibleChanged += pcbLPT2_VisibleChanged;
				}
			}
		}

		internal virtual PictureBox PictureBox158
		{
			get => _PictureBox158;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox158 = value;
			}
		}

		internal virtual PictureBox PictureBox159
		{
			get => _PictureBox159;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox159 != null)
				{
					_PictureBox159.VisibleChanged -= pcbLPT3_VisibleChanged;
					_PictureBox159.VisibleChanged -= pcbLPT2_VisibleChanged;
				}
				_PictureBox159 = value;
				if (_PictureBox159 != null)
				{
					_PictureBox159.VisibleChanged += pcbLPT3_VisibleChanged;
					_PictureBox159.VisibleChanged += pcbLPT2_VisibleChanged;
				}
			}
		}

		internal virtual PictureBox PictureBox160
		{
			get => _PictureBox160;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox160 = value;
			}
		}

		internal virtual PictureBox PictureBox161
		{
			get => _PictureBox161;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// This single-line form behaves like the braced blocks above, only with one
				// handler. Setting the property from box C to box D removes C's subscription
				// before D receives its own.
				if (_PictureBox161 != null) _PictureBox161.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox161 = value;
				// Assigning null ends with C unhooked and no control stored, so the handler
				// receives nothing from this slot until a new box is assigned.
				if (_PictureBox161 != null) _PictureBox161.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox162
		{
			get => _PictureBox162;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox162 = value;
			}
		}

		internal virtual PictureBox PictureBox163
		{
			get => _PictureBox163;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same detach-replace-attach order as PictureBox161. Swapping these lines would
				// add the handler to the old control and then drop the field, leaving that handler
				// on an unreachable box.
				if (_PictureBox163 != null) _PictureBox163.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox163 = value;
				if (_PictureBox163 != null) _PictureBox163.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox164
		{
			get => _PictureBox164;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox164 = value;
			}
		}

		internal virtual PictureBox PictureBox165
		{
			get => _PictureBox165;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The null guard lets the property start empty, because the first assignment has
				// no previous control to unhook.
				if (_PictureBox165 != null) _PictureBox165.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox165 = value;
				if (_PictureBox165 != null) _PictureBox165.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox166
		{
			get => _PictureBox166;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox166 = value;
			}
		}

		internal virtual PictureBox PictureBox167
		{
			get => _PictureBox167;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox167 != null) _PictureBox167.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox167 = value;
				if (_PictureBox167 != null) _PictureBox167.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox168
		{
			get => _PictureBox168;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox168 = value;
			}
		}

		internal virtual PictureBox PictureBox169
		{
			get => _PictureBox169;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The detach still runs under the instance lock taken by the Synchronized setter,
				// so the same one-subscription rule holds here.
				if (_PictureBox169 != null) _PictureBox169.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox169 = value;
				if (_PictureBox169 != null) _PictureBox169.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox170
		{
			get => _PictureBox170;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox170 = value;
			}
		}

		internal virtual PictureBox PictureBox171
		{
			get => _PictureBox171;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox171 != null) _PictureBox171.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox171 = value;
				if (_PictureBox171 != null) _PictureBox171.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox172
		{
			get => _PictureBox172;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox172 = value;
			}
		}

		internal virtual PictureBox PictureBox173
		{
			get => _PictureBox173;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox173 != null) _PictureBox173.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox173 = value;
				if (_PictureBox173 != null) _PictureBox173.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox174
		{
			get => _PictureBox174;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox174 = value;
			}
		}

		internal virtual PictureBox PictureBox175
		{
			get => _PictureBox175;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox175 != null) _PictureBox175.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox175 = value;
				if (_PictureBox175 != null) _PictureBox175.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox176
		{
			get => _PictureBox176;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox176 = value;
			}
		}

		internal virtual PictureBox PictureBox177
		{
			get => _PictureBox177;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox177 != null) _PictureBox177.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox177 = value;
				if (_PictureBox177 != null) _PictureBox177.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox178
		{
			get => _PictureBox178;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox178 = value;
			}
		}

		internal virtual PictureBox PictureBox179
		{
			get => _PictureBox179;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_PictureBox179 != null) _PictureBox179.VisibleChanged -= pcbLPT3_VisibleChanged;
				_PictureBox179 = value;
				if (_PictureBox179 != null) _PictureBox179.VisibleChanged += pcbLPT3_VisibleChanged;
			}
		}

		internal virtual PictureBox PictureBox180
		{
			get => _PictureBox180;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox180 = value;
			}
		}

		/// <summary>
		/// From PictureBox181 through PictureBox210 every property is a plain setter with no
		/// odd/even distinction, so none of these boxes reports visibility changes to the pcbLPT
		/// handlers in this partial class.
		/// </summary>
		internal virtual PictureBox PictureBox181
		{
			get => _PictureBox181;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox181 = value;
			}
		}

		internal virtual PictureBox PictureBox182
		{
			get => _PictureBox182;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox182 = value;
			}
		}

		internal virtual PictureBox PictureBox183
		{
			get => _PictureBox183;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox183 = value;
			}
		}

		internal virtual PictureBox PictureBox184
		{
			get => _PictureBox184;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox184 = value;
			}
		}

		internal virtual PictureBox PictureBox185
		{
			get => _PictureBox185;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox185 = value;
			}
		}

		internal virtual PictureBox PictureBox186
		{
			get => _PictureBox186;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox186 = value;
			}
		}

		internal virtual PictureBox PictureBox187
		{
			get => _PictureBox187;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox187 = value;
			}
		}

		internal virtual PictureBox PictureBox188
		{
			get => _PictureBox188;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox188 = value;
			}
		}

		internal virtual PictureBox PictureBox189
		{
			get => _PictureBox189;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox189 = value;
			}
		}

		internal virtual PictureBox PictureBox190
		{
			get => _PictureBox190;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox190 = value;
			}
		}

		internal virtual PictureBox PictureBox191
		{
			get => _PictureBox191;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox191 = value;
			}
		}

		/// <summary>
		/// Replacing this box leaves any subscriptions on the old control in place, so code that
		/// hooks events elsewhere has to unhook them itself before reassigning.
		/// </summary>
		internal virtual PictureBox PictureBox192
		{
			get => _PictureBox192;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox192 = value;
			}
		}

		internal virtual PictureBox PictureBox193
		{
			get => _PictureBox193;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox193 = value;
			}
		}

		internal virtual PictureBox PictureBox194
		{
			get => _PictureBox194;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox194 = value;
			}
		}

		internal virtual PictureBox PictureBox195
		{
			get => _PictureBox195;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox195 = value;
			}
		}

		internal virtual PictureBox PictureBox196
		{
			get => _PictureBox196;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox196 = value;
			}
		}

		internal virtual PictureBox PictureBox197
		{
			get => _PictureBox197;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox197 = value;
			}
		}

		internal virtual PictureBox PictureBox198
		{
			get => _PictureBox198;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox198 = value;
			}
		}

		internal virtual PictureBox PictureBox199
		{
			get => _PictureBox199;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox199 = value;
			}
		}

		internal virtual PictureBox PictureBox200
		{
			get => _PictureBox200;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox200 = value;
			}
		}

		internal virtual PictureBox PictureBox201
		{
			get => _PictureBox201;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox201 = value;
			}
		}

		internal virtual PictureBox PictureBox202
		{
			get => _PictureBox202;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox202 = value;
			}
		}

		internal virtual PictureBox PictureBox203
		{
			get => _PictureBox203;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox203 = value;
			}
		}

		internal virtual PictureBox PictureBox204
		{
			get => _PictureBox204;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox204 = value;
			}
		}

		/// <summary>
		/// Because these properties are internal virtual, a subclass in the same assembly can
		/// override a setter. For the wired properties, an override that skips the base setter
		/// would also skip the handler moves.
		/// </summary>
		internal virtual PictureBox PictureBox205
		{
			get => _PictureBox205;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox205 = value;
			}
		}

		internal virtual PictureBox PictureBox206
		{
			get => _PictureBox206;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox206 = value;
			}
		}

		internal virtual PictureBox PictureBox207
		{
			get => _PictureBox207;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox207 = value;
			}
		}

		internal virtual PictureBox PictureBox208
		{
			get => _PictureBox208;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox208 = value;
			}
		}

		internal virtual PictureBox PictureBox209
		{
			get => _PictureBox209;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox209 = value;
			}
		}

		/// <summary>
		/// Last property in the set. Like its neighbours, it only replaces the stored reference
		/// while holding the instance lock.
		/// </summary>
		internal virtual PictureBox PictureBox210
		{
			get => _PictureBox210;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox210 = value;
			}
		}
	}
}
