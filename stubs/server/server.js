// Stand-in for the casino game server (not the real game server): a plain socket.io server that keeps users,
// wallets, tickets and one round loop per game in memory and answers the client's requests from that state.
// Requests come as event "req" {en, data}; every reply is event "res" {en, err, msg, data}.
// Admin pushes are typed on stdin: block KEY, unblock KEY, xband on|off, userblock NAME, topup NAME AMOUNT,
// wallet NAME AMOUNT, gamestop on|off.
const path = require('path');
const readline = require('readline');
const { Server } = require('socket.io');

const PORT = parseInt(process.env.PORT || '3000', 10);
const users = require(path.join(__dirname, 'users.json')).map(u => Object.assign({ tickets: [] }, u));
const state = { blockGames: [], xBand: false, gameStop: false };
const sessions = new Map(); // socket id -> user

const io = new Server({ cors: { origin: '*' } });

function send(socket, en, data, err, msg) {
  socket.emit('res', { en, err: !!err, msg: msg || '', data: data === undefined ? {} : data });
}
function userSockets(user) {
  return [...sessions.entries()].filter(([, u]) => u === user).map(([id]) => io.sockets.sockets.get(id)).filter(Boolean);
}
function pushTo(user, en, data, extra) {
  for (const s of userSockets(user)) s.emit('res', Object.assign({ en, err: false, msg: '', data }, extra || {}));
}
function pushAll(en, data) {
  for (const user of new Set(sessions.values())) pushTo(user, en, data);
}
function round2(n) { return Math.round(n * 100) / 100; }
function parseDate(text, endOfDay) {
  const [d, m, y] = String(text).split('/').map(Number);
  return endOfDay ? new Date(y, m - 1, d, 23, 59, 59, 999) : new Date(y, m - 1, d);
}

/** The report of a user's tickets between two d/M/yyyy dates. */
function report(user, data) {
  let tickets = user.tickets;
  if (data && data.is_filter) {
    const from = parseDate(data.start_date, false), to = parseDate(data.end_date, true);
    tickets = tickets.filter(t => t.created >= from && t.created <= to);
  }
  tickets = tickets.filter(t => t.status !== 1);
  const play = tickets.reduce((a, t) => a + t.total_bet_amount, 0);
  const win = tickets.reduce((a, t) => a + t.total_win_amount, 0);
  const claim = tickets.filter(t => t.status === 3).reduce((a, t) => a + t.total_win_amount, 0);
  const commission = round2(play * 0.02);
  return {
    user_name: user.user_name, play_amount: play, win_amount: win, claim_amount: claim, unclaim_amount: win - claim,
    end_amount: play - win, commission_amount: commission, ntp_amount: round2(play - win - commission)
  };
}

const handlers = {
  AppLunchDetails(socket, data) {
    const user = users.find(u => u.user_name === data.user_name && u.password === data.password);
    if (!user) return send(socket, 'AppLunchDetails', {}, true, 'Invalid user name or password.');
    if (user.blocked) return send(socket, 'AppLunchDetails', {}, true, 'Your account is blocked.');
    sessions.set(socket.id, user);
    send(socket, 'AppLunchDetails', {
      rejoin: false, _id: user._id, user_name: user.user_name, chips: user.chips, game_winning: 0, table_id: null,
      is_x_band: state.xBand, block_games: state.blockGames
    });
  },
  hb(socket) { send(socket, 'hb', {}); },
  GAME_STOP(socket) { send(socket, 'GAME_STOP', { is_game_stop: state.gameStop }); },
  RESET_PASSWORD(socket, data, user) {
    if (data.old_password !== user.password) return send(socket, 'RESET_PASSWORD', {}, true, 'Your current password is wrong.');
    user.password = data.new_password;
    send(socket, 'RESET_PASSWORD', {}, false, 'Your password has been changed.');
  },
  GET_REPORTS(socket, data, user) { send(socket, 'GET_REPORTS', { game_lists: [report(user, data)] }); }
};

const games = require('./games')({ send, pushTo, report });
Object.assign(handlers, games.handlers);

io.on('connection', socket => {
  socket.on('req', envelope => {
    const en = envelope && envelope.en;
    const handler = handlers[en];
    const user = sessions.get(socket.id);
    if (!handler) return send(socket, en || 'ERROR', {}, true, 'Unknown request ' + en);
    if (!user && en !== 'AppLunchDetails' && en !== 'hb') return send(socket, en, {}, true, 'Please log in first.');
    try { handler(socket, envelope.data || {}, user, envelope); } catch (e) { send(socket, en, {}, true, e.message); }
  });
  socket.on('disconnect', () => { games.leave(socket); sessions.delete(socket.id); });
});

const admin = {
  block(key) { if (!state.blockGames.includes(key)) state.blockGames.push(key); pushAll('GAME_BLOCK', { block_games: state.blockGames }); },
  unblock(key) { state.blockGames = state.blockGames.filter(k => k !== key); pushAll('GAME_BLOCK', { block_games: state.blockGames }); },
  xband(on) { state.xBand = on === 'on'; pushAll('USER_X_BLOCK', { is_x_band: state.xBand }); },
  gamestop(on) { state.gameStop = on === 'on'; },
  userblock(name) {
    const user = users.find(u => u.user_name === name);
    user.blocked = true;
    pushTo(user, 'USER_BLOCK', { is_block: true, message: 'Your account has been blocked by the admin.' });
  },
  topup(name, amount) {
    const user = users.find(u => u.user_name === name);
    user.chips += Number(amount);
    pushTo(user, 'USER_WALLET_UPDATE_INSTANCE', { msg: 'Your wallet has been topped up.', amount: Number(amount) }, { flag: false });
    pushTo(user, 'UPDATED_WALLET', { chips: user.chips });
  },
  wallet(name, amount) {
    const user = users.find(u => u.user_name === name);
    user.chips = Number(amount);
    pushTo(user, 'UPDATED_WALLET', { chips: user.chips });
  }
};

readline.createInterface({ input: process.stdin }).on('line', line => {
  const [cmd, ...args] = line.trim().split(/\s+/);
  if (!admin[cmd]) return console.log('admin commands: ' + Object.keys(admin).join(', '));
  try { admin[cmd](...args); console.log('done: ' + line.trim()); } catch (e) { console.log('error: ' + e.message); }
});

io.listen(PORT);
console.log('casino server stand-in listening on port ' + PORT);
