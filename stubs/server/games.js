// Stand-in game server, the games' part: one round loop per game, bets, tickets and payouts held in memory.
// Round: INIT_GAME {time,msg} -> GAME_TIMER_START {timer} (bets taken) -> START_SPIN {timer,win_card,reward,...}
// -> WINNER_DECLARE {next_deal_time,last_win_cards} -> WIN {win_amount} or LOSE to each bettor -> UPDATED_WALLET.
const ROUND = () => parseInt(process.env.ROUND_SECONDS || '60', 10);
const SPIN = () => parseInt(process.env.SPIN_SECONDS || '8', 10);
const NEXT = () => parseInt(process.env.NEXT_SECONDS || '5', 10);
const pick = list => list[Math.floor(Math.random() * list.length)];
const pad = n => String(n).padStart(2, '0');
const clock = d => pad(d.getHours()) + ':' + pad(d.getMinutes());
const day = d => d.getDate() + '/' + (d.getMonth() + 1) + '/' + d.getFullYear() + ' ' + clock(d);
let ticketCount = 0;

module.exports = function (server) {
  const { send, pushTo, report } = server;
  const handlers = {};
  const all = [];

  /** One game: its event names, its draw and its payout rules, and its round loop. */
  function game(cfg) {
    const ev = cfg.ev;
    const g = { cfg, players: new Map(), phase: 'init', gameId: '', endsAt: Date.now(), bets: new Map(), history: [], auto: new Map() };
    all.push(g);
    g.last = cfg.draw();
    g.reward = '1';
    for (let i = 0; i < 10; i++) g.history.push(cfg.entry(cfg.draw(), '1', new Date()));
    const hist = () => (cfg.newestFirst ? g.history.slice().reverse() : g.history);
    const remaining = () => Math.max(0, Math.ceil((g.endsAt - Date.now()) / 1000));
    const emit = (en, data) => { for (const [socket] of g.players) socket.emit('res', { en, err: false, msg: '', data }); };
    const userTickets = user => user.tickets.filter(t => t.game === cfg.key);
    const nextDeal = () => clock(new Date(g.endsAt + (g.phase === 'timer' ? 0 : ROUND() * 1000)));

    function init() {
      g.phase = 'init'; g.endsAt = Date.now() + NEXT() * 1000; g.gameId = String(Date.now()).slice(-8);
      emit(ev.init, { time: NEXT(), msg: 'Next game starts' });
      setTimeout(timer, NEXT() * 1000);
    }
    function timer() {
      g.phase = 'timer'; g.bets = new Map(); g.endsAt = Date.now() + ROUND() * 1000;
      emit(ev.timer, { timer: ROUND(), game_id: g.gameId });
      setTimeout(spin, ROUND() * 1000);
    }
    function spin() {
      g.phase = 'spin'; g.last = cfg.draw(); g.reward = pick(['1', '1', '1', '2', '3']); g.endsAt = Date.now() + SPIN() * 1000;
      emit(ev.spin, Object.assign({ timer: SPIN(), win_card: g.last.card, reward: g.reward }, cfg.spinData ? cfg.spinData(g) : {}));
      setTimeout(winner, SPIN() * 1000);
    }
    function winner() {
      g.phase = 'winner';
      const now = new Date();
      g.history.push(cfg.entry(g.last, g.reward, now));
      g.history = g.history.slice(-10);
      g.endsAt = Date.now() + NEXT() * 1000;
      emit(ev.winner, { next_deal_time: clock(new Date(Date.now() + (NEXT() + ROUND()) * 1000)), last_win_cards: hist(), win_card: g.last.card });
      for (const [user, ticket] of g.bets) {
        let win = 0;
        for (const [key, stake] of Object.entries(ticket.bets)) win += cfg.payout(key, stake, g.last);
        ticket.total_win_amount = win * Number(g.reward);
        ticket.result_card = g.last.card;
        ticket.draw_date = day(now);
        ticket.status = ticket.total_win_amount > 0 ? 2 : 4;
        if (ticket.total_win_amount > 0 && g.auto.get(user)) { ticket.status = 3; user.chips += ticket.total_win_amount; }
        for (const [socket, u] of g.players) {
          if (u !== user) continue;
          if (ticket.total_win_amount > 0) socket.emit('res', { en: ev.win, err: false, msg: '', data: { win_amount: ticket.total_win_amount, win_card: g.last.card } });
          else socket.emit('res', { en: ev.lose, err: false, msg: '', data: { win_card: g.last.card, take: false } });
        }
        pushTo(user, 'UPDATED_WALLET', { chips: user.chips });
      }
      setTimeout(init, 100);
    }
    setTimeout(init, 100);

    function claim(socket, user, tickets, en) {
      tickets = tickets.filter(t => t.status === 2);
      if (!tickets.length) return send(socket, en, {}, true, 'No winning ticket to claim.');
      for (const t of tickets) { t.status = 3; user.chips += t.total_win_amount; }
      send(socket, en, { take: false, last_win_cards: hist(), claimed: tickets.length, total_bet: tickets.reduce((a, t) => a + t.total_bet_amount, 0),
        win: tickets.reduce((a, t) => a + t.total_win_amount, 0), total_win_amount: tickets.reduce((a, t) => a + t.total_win_amount, 0) });
      pushTo(user, 'UPDATED_WALLET', { chips: user.chips });
    }
    function filtered(user, data) {
      let list = userTickets(user);
      if (data && data.is_filter && data.start_date) {
        const [d1, m1, y1] = data.start_date.split('/').map(Number), [d2, m2, y2] = data.end_date.split('/').map(Number);
        const from = new Date(y1, m1 - 1, d1), to = new Date(y2, m2 - 1, d2, 23, 59, 59);
        list = list.filter(t => t.created >= from && t.created <= to);
      }
      return list;
    }
    const row = t => ({ _id: t._id, ticket_id: t.ticket_id, game_id: t.game_id, total_bet_amount: t.total_bet_amount, total_win_amount: t.total_win_amount,
      status: t.status, draw_date: t.draw_date, draw_time: t.draw_date, create_date: t.create_date, result_card: t.result_card });

    handlers[ev.info] = (socket, data, user) => {
      g.players.set(socket, user);
      const ticket = g.bets.get(user);
      send(socket, ev.info, Object.assign({
        game_state: g.phase === 'timer' ? 'game_timer_start' : g.phase === 'spin' ? 'start_spin' : g.phase,
        game_id: g.gameId, win_card: g.last.card, reward: g.reward, total_wallet: user.chips, user_total_bet: ticket ? ticket.total_bet_amount : 0,
        win: 0, next_deal_time: nextDeal(), last_win_cards: hist(), timer: remaining(),
        bet_config: { min: { in: 5, out: 10 }, max: { in: 5000, out: 50000 } }
      }, cfg.infoData ? cfg.infoData(g) : {}));
    };
    function place(socket, user, bets, ac, en) {
      const total = Object.values(bets).reduce((a, b) => a + b, 0);
      if (g.phase !== 'timer') return send(socket, en, {}, true, 'Betting is closed for this round.');
      if (!total) return send(socket, en, {}, true, 'Please place your chips.');
      if (total > user.chips) return send(socket, en, {}, true, 'Insufficient balance please top up your wallet.');
      if (ac !== undefined) g.auto.set(user, !!ac);
      user.chips -= total;
      let ticket = g.bets.get(user);
      if (!ticket) {
        const now = new Date();
        ticket = { _id: 't' + (++ticketCount), ticket_id: String(100000 + ticketCount), game: cfg.key, game_id: g.gameId, bets: {}, total_bet_amount: 0,
          total_win_amount: 0, status: 0, draw_date: clock(new Date(g.endsAt)), create_date: day(now), created: now, result_card: '' };
        g.bets.set(user, ticket);
        user.tickets.push(ticket);
      }
      for (const [k, v] of Object.entries(bets)) ticket.bets[k] = (ticket.bets[k] || 0) + v;
      ticket.total_bet_amount += total;
      send(socket, en, row(ticket));
      pushTo(user, 'UPDATED_WALLET', { chips: user.chips });
    }
    handlers[ev.bet] = (socket, data, user, envelope) =>
      place(socket, user, cfg.bets(data), envelope.AC !== undefined ? envelope.AC : data.AC, ev.bet);
    // Repeat: the bets of this user's last ticket of an earlier round, placed again.
    if (ev.repeat) handlers[ev.repeat] = (socket, data, user) => {
      const last = userTickets(user).filter(t => t.game_id !== g.gameId && t.status !== 1).slice(-1)[0];
      if (!last) return send(socket, ev.repeat, {}, true, 'There is no bet to repeat.');
      place(socket, user, Object.assign({}, last.bets), undefined, ev.repeat);
    };
    handlers[ev.close] = (socket) => { g.players.delete(socket); send(socket, ev.close, {}); };
    if (ev.auto) handlers[ev.auto] = (socket, data, user) => { g.auto.set(user, !!data.auto_claim); send(socket, ev.auto, { auto_claim: !!data.auto_claim }); };
    handlers[ev.history] = (socket, data, user) => send(socket, ev.history, { game_lists: filtered(user, data).slice().reverse().map(row) });
    handlers[ev.report] = (socket, data, user) => send(socket, ev.reportReply || ev.report, { game_lists: [report({ user_name: user.user_name, tickets: filtered(user, data) }, {})] });
    handlers[ev.claim] = (socket, data, user) => {
      if (data.ticketID) return claim(socket, user, userTickets(user).filter(t => t.ticket_id === data.ticketID), ev.claim);
      const mine = userTickets(user).filter(t => t.status === 2);
      claim(socket, user, data.g_id ? mine.filter(t => t._id === data.g_id) : mine.slice(-1), ev.claim);
    };
    handlers[ev.allClaim] = (socket, data, user) => claim(socket, user, userTickets(user), ev.allClaimReply || ev.allClaim);
    if (ev.ticket && ev.ticket !== ev.claim) handlers[ev.ticket] = (socket, data, user) => claim(socket, user, userTickets(user).filter(t => t.ticket_id === data.ticketID), ev.ticketReply);
    // A row's cancel names the ticket (its _id); the board's cancel names the game, meaning this round's bet.
    handlers[ev.cancel] = (socket, data, user) => {
      const t = g.bets.get(user);
      if (!t || (t._id !== data.g_id && String(data.g_id).startsWith('t')) || g.phase !== 'timer') return send(socket, ev.cancel, {}, true, 'This bet can not be cancelled.');
      t.status = 1;
      user.chips += t.total_bet_amount;
      g.bets.delete(user);
      send(socket, ev.cancel, {});
      pushTo(user, 'UPDATED_WALLET', { chips: user.chips });
    };
    return g;
  }

  /** Bets sent as {card_details: {key: stake}}. */
  const cardDetails = data => {
    if (data.card !== undefined) return { [data.card]: Number(data.bet_value) };
    const out = {};
    for (const [k, v] of Object.entries(data.card_details || {})) if (Number(v) > 0) out[k] = Number(v);
    return out;
  };

  /** Lucky 16 and 12 cards: a card "<suit>-<rank>", a bet on that exact card pays `mult` times its stake. */
  function lucky(key, prefix, extra, ranks, mult) {
    return game({
      key, ev: {
        info: prefix + 'GAME_INFO', init: prefix + 'INIT_GAME', timer: prefix + 'GAME_TIMER_START', bet: prefix + 'PLACE_BET', spin: prefix + 'START_SPIN',
        winner: prefix + 'WINNER_DECLARE', win: prefix + 'WIN', lose: prefix + 'LOSE', close: prefix + 'CLOSE_GAME', ticket: prefix + 'CLAIM_TICKET',
        ticketReply: extra + 'CLAIM', history: extra + 'GAME_HISTORY', report: extra + 'REPORT', claim: extra + 'CLAIM', allClaim: extra + 'ALL_CLAIM',
        cancel: extra + 'CANCEL_BET', auto: extra + 'AUTO_ON_OFF'
      },
      draw: () => ({ card: pick(['c', 'f', 'k', 'l']) + '-' + pick(ranks) }),
      entry: (r, x, when) => r.card + '|' + x + '|' + clock(when),
      bets: cardDetails,
      payout: (k, stake, r) => (k === r.card ? stake * mult : 0)
    });
  }
  lucky('lucky_cards_16', 'LUCKY_CARD_', 'LUCKY_CARD_16_', [11, 12, 13, 14], 14);
  lucky('lucky_cards_12', 'LUCKY_CARD_12_', 'LUCKY_CARD_12_', [11, 12, 13], 11);

  /** Triple Chance: three digits "d-d-d"; a single pays 9x on the last digit, a double 90x on the last two, a triple 900x. */
  const digit = () => String(Math.floor(Math.random() * 10));
  game({
    key: 'triple_chance', ev: {
      info: 'TRIPLE_GAME_INFO', init: 'TRIPLE_INIT_GAME', timer: 'TRIPLE_GAME_TIMER_START', bet: 'TRIPLE_PLACE_BET', spin: 'TRIPLE_START_SPIN',
      winner: 'TRIPLE_WINNER_DECLARE', win: 'TRIPLE_WIN', lose: 'TRIPLE_LOSE', close: 'TRIPLE_CLOSE_GAME', ticket: 'TRIPLE_CLAIM_TICKET',
      ticketReply: 'TRIPLE_CLAIM', history: 'TRIPLE_GAME_HISTORY', report: 'TRIPLE_REPORT', claim: 'TRIPLE_CLAIM', allClaim: 'TRIPLE_ALL_CLAIM',
      allClaimReply: 'TRIPLE_CLAIM', cancel: 'TRIPLE_CANCEL_BET', auto: 'TRIPLE_AUTO_ON_OFF'
    },
    draw: () => ({ card: digit() + '-' + digit() + '-' + digit() }),
    entry: (r, x) => r.card + '|' + x,
    bets: cardDetails,
    payout: (k, stake, r) => {
      const win = r.card.split('-'), parts = k.split('-');
      if (parts.length === 1) return parts[0] === win[2] ? stake * 9 : 0;
      if (parts.length === 2) return parts[0] === win[1] && parts[1] === win[2] ? stake * 90 : 0;
      return k === r.card ? stake * 900 : 0;
    },
    infoData: g => ({ game_config: { REWARD_X: g.reward } }),
    newestFirst: true
  });

  /** The number games: one number drawn from `outcomes`; a bet on it pays `mult` times its stake. */
  function numbers(key, prefix, lose, outcomes, mult, ticket, ticketReply) {
    return game({
      key, ev: {
        info: prefix + 'GAME_INFO', init: prefix + 'INIT_GAME', timer: prefix + 'GAME_TIMER_START', bet: prefix + 'PLACE_BET', spin: prefix + 'START_SPIN',
        winner: prefix + 'WINNER_DECLARE', win: prefix + 'WIN', lose: prefix + lose, close: prefix + 'CLOSE_GAME', ticket: prefix + ticket,
        ticketReply: prefix + ticketReply, history: prefix + 'GAME_HISTORY', report: prefix + 'REPORT', claim: prefix + 'CLAIM', allClaim: prefix + 'ALL_CLAIM',
        cancel: prefix + 'CANCEL_BET', auto: prefix + 'AUTO_ON_OFF', repeat: prefix + 'REPEAT_BET'
      },
      draw: () => ({ card: pick(outcomes) }),
      entry: (r, x, when) => r.card + '|' + x + '|' + clock(when),
      bets: cardDetails,
      payout: (k, stake, r) => (k === r.card ? stake * mult : 0)
    });
  }
  const upTo = n => Array.from({ length: n + 1 }, (v, i) => String(i));
  numbers('lucky_sorat', 'LUCKY_SORAT_', 'LOSS', upTo(9), 9, 'CLAIM_TICKET', 'CLAIM_TICKET');
  numbers('single_chance', 'SINGLE_CHANCE_', 'LOSS', upTo(9), 9, 'CLAIM', 'CLAIM');
  numbers('single_chance_3d', 'SINGLE_CHANCE_3D_', 'LOSS', upTo(9), 9, 'CLAIM', 'CLAIM');
  numbers('roulette', 'ROULETTE_', 'LOSE', ['00'].concat(upTo(36)), 36, 'CLAIM_TICKET', 'CLAIM');
  numbers('roulette_zero', 'ROULETTE_ZERO_', 'LOSE', upTo(36), 36, 'CLAIM_TICKET', 'CLAIM');
  numbers('roulette_zero_3d', 'ROULETTE_ZERO_3D_', 'LOSS', upTo(12), 12, 'CLAIM', 'CLAIM');
  numbers('roulette_european', 'ROULETTE_EUROPEAN_', 'LOSS', upTo(36), 36, 'CLAIM', 'CLAIM');

  /** Andar Bahar: a joker card, then cards dealt to Andar and Bahar in turn until one matches its rank; that side pays 2x. */
  const card = () => pick(['c', 'f', 'k', 'l']) + '-' + (1 + Math.floor(Math.random() * 13));
  const rank = c => c.split('-')[1];
  game({
    key: 'andar_bahar', ev: {
      info: 'ANDAR_BAHAR_GAME_INFO', init: 'ANDAR_BAHAR_INIT_GAME', timer: 'ANDAR_BAHAR_GAME_TIMER_START', bet: 'ANDAR_BAHAR_PLACE_BET',
      spin: 'ANDAR_BAHAR_START_SPIN', winner: 'ANDAR_BAHAR_WINNER_DECLARE', win: 'ANDAR_BAHAR_WIN', lose: 'ANDAR_BAHAR_LOSS', close: 'ANDAR_BAHAR_CLOSE_GAME',
      history: 'ANDAR_BAHAR_GAME_HISTORY', report: 'ANDAR_BAHAR_REPORT', reportReply: 'ANDAR_BAHAR__REPORT', claim: 'ANDAR_BAHAR_CLAIM',
      allClaim: 'ANDAR_BAHAR_ALL_CLAIM', cancel: 'ANDAR_BAHAR_CANCEL_BET', auto: 'ANDAR_BAHAR_AUTO_ON_OFF'
    },
    draw: () => {
      const joker = card(), deal = [];
      do deal.push(card()); while (rank(deal[deal.length - 1]) !== rank(joker) && deal.length < 51);
      return { card: joker, deal, side: deal.length % 2 === 1 ? 'Andar' : 'Bahar' };
    },
    entry: (r, x, when) => r.card + '|' + x + '|' + clock(when),
    bets: cardDetails,
    payout: (k, stake, r) => (k === r.side ? stake * 2 : 0),
    spinData: g => ({ deal_card: g.last.deal }),
    infoData: g => ({ win_info: { under_cards: (g.last.deal || []).filter((c, i) => i % 2 === 0).join(','), bahar_cards: (g.last.deal || []).filter((c, i) => i % 2 === 1).join(',') } })
  });

  function leave(socket) { for (const g of all) g.players.delete(socket); }
  return { handlers, leave };
};
